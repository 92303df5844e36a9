/*
 * Checks single conversion rules. Most tests edit the sample invoice with LINQ to XML, convert it
 * through Support.Convert and read one segment's elements. The rest call the EDIConverterExtension
 * helpers directly. In Segment's result, index 0 is the tag and index n is element n.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InvoiceXMLConvertEdi210.Extension;
using Xunit;
using static InvoiceXMLConvertEdi210.Tests.Support;

namespace InvoiceXMLConvertEdi210.Tests
{
    /// <summary>The rules the conversion rests on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Finds the one element whose first descendant of the given name has the value; Single
        /// throws when none or several match.
        /// </summary>
        static XElement Find(XDocument invoice, string element, string child, string value) =>
            invoice.Descendants(Ns + element).Single(e => e.Descendants(Ns + child).First().Value == value);

        /// <summary>
        /// B3 element 3 takes a non-empty house bill; an empty or absent house bill falls back to
        /// the master bill, and with neither bill present the element is empty.
        /// </summary>
        [Theory]
        [InlineData("HWB1", "MWB1", "HWB1")]
        [InlineData("", "MWB1", "MWB1")]
        [InlineData(null, "MWB1", "MWB1")]
        [InlineData(null, null, "")]
        public void BillOfLadingIsTheHouseBillElseTheMasterBill(string house, string master, string billOfLading)
        {
            var edi = Convert(invoice =>
            {
                foreach (var bill in new[] { ("HWB", house), ("MWB", master) })
                {
                    var element = Find(invoice, "AdditionalBill", "Code", bill.Item1);
                    // Null removes the whole AdditionalBill element, which differs from leaving an
                    // empty BillNumber.
                    if (bill.Item2 == null) element.Remove();
                    else element.Element(Ns + "BillNumber").Value = bill.Item2;
                }
            });
            Assert.Equal(billOfLading, Segment(edi, "B3")[3]);
        }

        /// <summary>
        /// 12345678 followed by 1 gives the nine-digit 123456781, while 300000000 must make the
        /// conversion fail with no upload.
        /// </summary>
        [Theory]
        [InlineData(12345678, "123456781")]
        [InlineData(300000000, null)]
        public void ControlNumberIsPaddedToTheTransactionSetNumberOrFails(int controlNumber, string transactionSet)
        {
            int uploaded = Directory.GetFiles(Dropoff).Length;
            var edi = Convert(invoice => { }, controlNumber);
            Assert.Equal(transactionSet, edi == null ? null : Segment(edi, "ST")[2]);
            // Two conversions in one second upload under one name, so an upload is found by its content.
            if (edi == null) Assert.Equal(uploaded, Directory.GetFiles(Dropoff).Length);
            else Assert.Contains(Directory.GetFiles(Dropoff), f => File.ReadAllLines(f).SequenceEqual(edi));
        }

        [Fact]
        public void InvoiceWithoutShipToPartyIsNotConvertedNorUploaded()
        {
            int uploaded = Directory.GetFiles(Dropoff).Length;
            // Removing the ShipToParty address must make the conversion fail and leave the dropoff
            // unchanged.
            Assert.Null(Convert(invoice => Find(invoice, "OrganizationAddress", "AddressType", "ShipToParty").Remove()));
            Assert.Equal(uploaded, Directory.GetFiles(Dropoff).Length);
        }

        /// <summary>
        /// Volume is written with two implied decimals, so 3.2 becomes 320 and 0 becomes 000. L0
        /// elements 6 and 7 hold it with the unit's code, and both are empty for an unknown unit
        /// such as Litres. L3 elements 9 and 10 hold it with E for either unit and are empty when
        /// the volume is zero.
        /// </summary>
        [Theory]
        [InlineData("3.2", "Cubic Metres", "320*X", "320*E")]
        [InlineData("3.2", "Litres", "*", "320*E")]
        [InlineData("0", "Cubic Metres", "000*X", "*")]
        public void VolumeIsWrittenInL0WithAKnownUnitAndInL3WhenNotZero(string volume, string unit, string l0, string l3)
        {
            var edi = Convert(invoice =>
            {
                invoice.Descendants(Ns + "TotalVolume").Single().Value = volume;
                invoice.Descendants(Ns + "TotalVolumeUnit").Single().Element(Ns + "Description").Value = unit;
            });
            Assert.Equal(l0, string.Join("*", Segment(edi, "L0").Skip(6).Take(2)));
            Assert.Equal(l3, string.Join("*", Segment(edi, "L3").Skip(9).Take(2)));
        }

        /// <summary>
        /// Dates keep their written local day and time. 01:00 on 2 November at +05:00 stays
        /// 20261102, though it is still 1 November in UTC. 23:30 on 1 December at -08:00 stays
        /// 20261201 and 2330 in GS elements 4 and 5, instead of moving to 2 December.
        /// </summary>
        [Fact]
        public void DatesKeepTheDayAndTimeWrittenWithTheirOffset()
        {
            var edi = Convert(invoice =>
            {
                Find(invoice, "Date", "Type", "Departure").Element(Ns + "Value").Value = "2026-11-02T01:00:00+05:00";
                invoice.Descendants(Ns + "CreateTime").Single().Value = "2026-12-01T23:30:00-08:00";
            });
            Assert.Contains("G62*86*20261102~", edi);
            Assert.Equal("20261201*2330", string.Join("*", Segment(edi, "GS").Skip(4).Take(2)));
        }

        /// <summary>
        /// Maps each row's list name to the lookup under test, so one theory covers all four
        /// lookups.
        /// </summary>
        static readonly Dictionary<string, Func<string, string>> LookUps = new Dictionary<string, Func<string, string>>
        {
            ["weight"] = EDIConverterExtension.GetWeightUnitQualifier,
            ["volume"] = EDIConverterExtension.GetVolumeUnitQualifier,
            ["charge"] = EDIConverterExtension.GetSpecialChargeCode,
            ["packaging"] = EDIConverterExtension.GetPackagingFormCode,
        };

        /// <summary>
        /// Names match whatever their case, and an unknown name or null gives an empty code.
        /// </summary>
        [Theory]
        [InlineData("weight", "POUNDS", "L")]
        [InlineData("volume", "cubic feet", "E")]
        [InlineData("charge", "fuel surcharge", "FUE")]
        [InlineData("packaging", "plt", "PLT")]
        [InlineData("weight", "Stones", "")]
        [InlineData("charge", null, "")]
        public void CodeLookUpsIgnoreCaseAndGiveEmptyForUnknownNames(string list, string name, string code)
        {
            Assert.Equal(code, LookUps[list](name));
        }

        /// <summary>
        /// 1234.5 becomes 1234.50 and then 123450 without the point, while text that is not a
        /// number gives empty.
        /// </summary>
        [Theory]
        [InlineData("1234.5", "123450")]
        [InlineData("abc", "")]
        public void AmountsAreWrittenWithTwoDecimalsWithoutPointOrSeparators(string amount, string digits)
        {
            Assert.Equal(digits, amount.DecimalNotation(2).DecimalStringRemovePoint());
        }

        /// <summary>
        /// The digits of the text are read as a number: INV-0042 gives 42, and text with no digits
        /// gives 0.
        /// </summary>
        [Theory]
        [InlineData("INV-0042", 42)]
        [InlineData("none", 0)]
        public void GetNumberFromStringKeepsTheDigits(string text, int number)
        {
            Assert.Equal(number, text.GetNumberFromString());
        }
    }
}
