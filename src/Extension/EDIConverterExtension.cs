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
            string output = Regex.Replace(str, @"\t|\n|\r", "");
            return output;
        }
        public static string GetVolumeUnitQualifier(this string str)
        {
            if (str == null) return "";
            var data = VolumeUnitQualifier.GetVolumeUnitQualifiers().FirstOrDefault(x => x.UnitName.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Unit;
        }
        public static string GetPackagingFormCode(this string str)
        {
            if (str == null) return "";
            var data = PackagingFormCode.GetPackagingFormCode().FirstOrDefault(x => x.Code.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Code;
        }
        public static string GetWeightUnitQualifier(this string str)
        {
            if (str == null) return "";
            var data = InvoiceXMLConvertEdi210.EDIData.WeightUnitQualifier.GetWeightUnitQualifier().FirstOrDefault(x => x.UnitName.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Unit;
        }
        public static string GetSpecialChargeCode(this string str)
        {
            if (str == null) return "";
            var data = InvoiceXMLConvertEdi210.EDIData.SpecialChargeCode.GetSpecialChargeCode().FirstOrDefault(x => x.Name.ToUpper() == str.ToUpper());
            return data == null ? "" : data.Code;
        }
        public static string DecimalNotation(this string str, int notnation)
        {
            try
            {
                var data = Convert.ToDecimal(str);
                return data.ToString("N" + notnation.ToString());
            }
            catch (Exception e)
            {
                return "";
            }
        }
        public static string DecimalStringRemovePoint(this string str)
        {
            try
            {
                return str.Replace(".", "").Replace(",", "").Replace(",", "").Replace(",", "").Replace(",", "").Replace(",", "");
            }
            catch (Exception e)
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
                return int.Parse(numbervalue);
            }
            catch (Exception e)
            {
                return 0;
            }
        }
        public static string AddSpacesX(this string str, int totalstring)
        {
            return str + new string(' ', Math.Max(0, totalstring - str.Length));
        }
        public static XMLType CheckXMLType(string xmlfullfilepathname)
        {
            var xmlstring = System.IO.File.ReadAllText(xmlfullfilepathname);
            try
            {
                var data = xmlstring.InvoiceDeserializeXML();
                Console.WriteLine(data);
                if (data.Body.UniversalTransaction.TransactionInfo.DataContext.DataSourceCollection.DataSource.Type == "AccountingInvoice")
                {
                    return XMLType.AccountingInvoice;
                }
            }
            catch (Exception e)
            {

            }
            try
            {

                var data1 = xmlstring.ShipmentDeserializeXML();
                return XMLType.Shipment;
            }
            catch (Exception e)
            {
                throw;
            }
        }
    }

}
