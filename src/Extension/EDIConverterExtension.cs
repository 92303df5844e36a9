/*
 * String helpers that turn raw XML values into EDI field text, plus a file-type probe. The lookup
 * methods return "" for null or unknown input, and the numeric ones return "" or 0 instead of
 * throwing. CheckXMLType tries the invoice model first and falls back to the shipment model.
 */
using InvoiceXMLConvertEdi210.EDIData;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace InvoiceXMLConvertEdi210.Extension
{
    public static class EDIConverterExtension
    {
        public static string RemoveEnter(this string str)
        {
            return Regex.Replace(str, @"\t|\n|\r", "");
        }
        public static string GetVolumeUnitQualifier(this string str)
        {
            if (str == null) return "";
            // Upper-casing both sides makes the match case-insensitive, and the first match's Unit
            // is returned.
            var data = VolumeUnitQualifier.GetVolumeUnitQualifiers().FirstOrDefault(x => x.UnitName.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Unit;
        }
        public static string GetPackagingFormCode(this string str)
        {
            if (str == null) return "";
            // Matches on Code and returns Code itself, so unknown codes become "" and known ones
            // come back in the list's casing.
            var data = PackagingFormCode.GetPackagingFormCode().FirstOrDefault(x => x.Code.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Code;
        }
        public static string GetWeightUnitQualifier(this string str)
        {
            if (str == null) return "";
            var data = WeightUnitQualifier.GetWeightUnitQualifier().FirstOrDefault(x => x.UnitName.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Unit;
        }
        public static string GetSpecialChargeCode(this string str)
        {
            if (str == null) return "";
            var data = SpecialChargeCode.GetSpecialChargeCode().FirstOrDefault(x => x.Name.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Code;
        }
        public static string DecimalNotation(this string str, int decimals)
        {
            try
            {
                var data = Convert.ToDecimal(str);
                // Parses with the current culture, so "1234.5" with 2 decimals gives "1,234.50"
                // under en-US; unparsable text gives "".
                return data.ToString("N" + decimals);
            }
            catch (Exception)
            {
                return "";
            }
        }
        public static string DecimalStringRemovePoint(this string str)
        {
            try
            {
                // "1,234.50" becomes "123450"; a null input lands in the catch and gives "".
                return str.Replace(".", "").Replace(",", "");
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static int GetNumberFromString(this string str)
        {
            try
            {
                string numbervalue = String.Empty;
                for (int i = 0; i < str.Length; i++)
                {
                    if (Char.IsDigit(str[i]))
                        numbervalue += str[i];
                }
                // "AB12-3" gives 123 and the sign is dropped; no digits or an out-of-range value
                // makes int.Parse throw, giving 0.
                return int.Parse(numbervalue);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        public static string AddSpacesX(this string str, int totalLength)
        {
            // Longer strings are returned unchanged, not cut.
            return str + new string(' ', Math.Max(0, totalLength - str.Length));
        }
        public static XMLType CheckXMLType(string xmlfullfilepathname)
        {
            var xmlstring = System.IO.File.ReadAllText(xmlfullfilepathname);
            try
            {
                var data = xmlstring.InvoiceDeserializeXML();
                Console.WriteLine(data);
                // Any deserialize failure or null along this chain is swallowed and falls through
                // to the shipment check.
                if (data.Body.UniversalTransaction.TransactionInfo.DataContext.DataSourceCollection.DataSource.Type == "AccountingInvoice")
                {
                    return XMLType.AccountingInvoice;
                }
            }
            catch (Exception)
            {

            }
            // The result is discarded: this call only checks that the shipment model parses, and
            // its exception escapes if it does not.
            xmlstring.ShipmentDeserializeXML();
            return XMLType.Shipment;
        }
    }

}
