/*
 * Describes an X12 invoice interchange as nested classes annotated for the indice.Edi serializer,
 * which maps each property to an element by the segment tag and zero-based position in its Path.
 * The outer class holds the ISA envelope header, the IEA trailer and a list of functional groups.
 * Each group holds its GS and GE values and one Invoice, whose properties point to the classes
 * that carry B3, C3, N9, G62, R3, N1, N3, N4, LX, L5, L0, L1 and L3 values. Properties without an
 * EdiValue attribute are containers that the serializer fills from the attributes on their own
 * types. A picture such as 9(2) marks a numeric element of at most that many digits, and X(10)
 * marks an alphanumeric one of at most that many characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using indice.Edi.Serialization;

namespace InvoiceXMLConvertEdi210
{
    public class Interchange
    {
        /// <summary>
        /// Unlike ISA03, ISA05 and ISA07, which carry the same 9(2) picture but are strings, this
        /// qualifier is an int, so it is held as a number and non-digit text cannot be read into
        /// it.
        /// </summary>
        [EdiValue("9(2)", Path = "ISA/0", Description = "ISA01 - Authorization Information Qualifier")]
        public int AuthorizationInformationQualifier { get; set; }

        [EdiValue("X(10)", Path = "ISA/1", Description = "ISA02 - Authorization Information")]
        public string AuthorizationInformation { get; set; }

        [EdiValue("9(2)", Path = "ISA/2", Description = "ISA03 - Security Information Qualifier")]
        public string Security_Information_Qualifier { get; set; }

        [EdiValue("X(10)", Path = "ISA/3", Description = "ISA04 - Security Information")]
        public string Security_Information { get; set; }

        [EdiValue("9(2)", Path = "ISA/4", Description = "ISA05 - Interchange ID Qualifier")]
        public string ID_Qualifier { get; set; }

        /// <summary>
        /// Sender and receiver IDs allow up to 15 characters each, and ID_Qualifier and
        /// ID_Qualifier2 hold the qualifiers that precede each of them.
        /// </summary>
        [EdiValue("X(15)", Path = "ISA/5", Description = "ISA06 - Interchange Sender ID")]
        public string Sender_ID { get; set; }

        [EdiValue("9(2)", Path = "ISA/6", Description = "ISA07 - Interchange ID Qualifier")]
        public string ID_Qualifier2 { get; set; }

        [EdiValue("X(15)", Path = "ISA/7", Description = "ISA08 - Interchange Receiver ID")]
        public string Receiver_ID { get; set; }

        /// <summary>
        /// Date and Time are separate DateTime properties for ISA09 and ISA10, and each element
        /// carries only the part its Format names. A time of 14:30 appears as 1430 in ISA10
        /// whatever date part Time holds, and the time-of-day part of Date is never written.
        /// </summary>
        [EdiValue("9(6)", Path = "ISA/8", Format = "yyMMdd", Description = "I09 - Interchange Date")]
        public DateTime Date { get; set; }

        [EdiValue("9(4)", Path = "ISA/9", Format = "HHmm", Description = "I10 - Interchange Time")]
        public DateTime Time { get; set; }

        [EdiValue("X(1)", Path = "ISA/10", Description = "ISA11 - Interchange Control Standards ID")]
        public string Control_Standards_ID { get; set; }

        /// <summary>
        /// Five digits are allowed, but as an int any leading zeros of the version number are not
        /// held by the property itself.
        /// </summary>
        [EdiValue("9(5)", Path = "ISA/11", Description = "ISA12 - Interchange Control Version Num")]
        public int ControlVersion { get; set; }

        /// <summary>
        /// Nine digits fit in int, since 999,999,999 is below int.MaxValue. TrailerControlNumber
        /// holds the IEA02 copy as a separate property, so the two match only if the caller sets
        /// both.
        /// </summary>
        [EdiValue("9(9)", Path = "ISA/12", Description = "ISA13 - Interchange Control Number")]
        public int ControlNumber { get; set; }

        /// <summary>
        /// Nullable, so an absent ISA14 is held as null rather than false.
        /// </summary>
        [EdiValue("9(1)", Path = "ISA/13", Description = "ISA14 - Acknowledgement Requested")]
        public bool? AcknowledgementRequested { get; set; }

        [EdiValue("X(1)", Path = "ISA/14", Description = "ISA15 - Usage Indicator")]
        public string Usage_Indicator { get; set; }

        /// <summary>
        /// Nullable char holding the single ISA16 separator character.
        /// </summary>
        [EdiValue("X(1)", Path = "ISA/15", Description = "ISA16 - Component Element Separator")]
        public char? Component_Element_Separator { get; set; }

        /// <summary>
        /// The one-digit picture allows at most 9 groups. Nothing here ties this count to
        /// Groups.Count, so it must be set to match.
        /// </summary>
        [EdiValue("9(1)", Path = "IEA/0", Description = "IEA01 - Num of Included Functional Grps")]
        public int GroupsCount { get; set; }

        [EdiValue("9(9)", Path = "IEA/1", Description = "IEA02 - Interchange Control Number")]
        public int TrailerControlNumber { get; set; }

        /// <summary>
        /// Has no attribute, so the serializer fills this list through the EdiGroup-marked
        /// FunctionalGroup type, with one item per GS to GE span.
        /// </summary>
        public List<FunctionalGroup> Groups { get; set; }

        /// <summary>
        /// Leaves Groups null until the serializer or a caller assigns it.
        /// </summary>
        public Interchange() { }

        /// <summary>
        /// Marks the type that the serializer treats as a functional group, opened by its GS values
        /// and closed by its GE values.
        /// </summary>
        [EdiGroup]
        public class FunctionalGroup
        {
            [EdiValue("X(2)", Path = "GS/0", Description = "GS01 - Functional Identifier Code")]
            public string FunctionalIdentifierCode { get; set; }

            [EdiValue("X(15)", Path = "GS/1", Description = "GS02 - Application Sender's Code")]
            public string ApplicationSenderCode { get; set; }

            [EdiValue("X(15)", Path = "GS/2", Description = "GS03 - Application Receiver's Code")]
            public string ApplicationReceiverCode { get; set; }

            /// <summary>
            /// Nullable and eight digits in yyyyMMdd form, unlike the six-digit yyMMdd of ISA09.
            /// GS05 shares the HHmm format of ISA10.
            /// </summary>
            [EdiValue("9(8)", Path = "GS/3", Format = "yyyyMMdd", Description = "GS04 - Date")]
            public DateTime? Date { get; set; }

            [EdiValue("9(4)", Path = "GS/4", Format = "HHmm", Description = "GS05 - Time")]
            public DateTime? Time { get; set; }

            /// <summary>
            /// GroupTrailerControlNumber holds the GE02 copy of this number as a separate property,
            /// with no link between them in code.
            /// </summary>
            [EdiValue("9(9)", Path = "GS/5", Description = "GS06 - Group Control Number")]
            public int GroupControlNumber { get; set; }

            [EdiValue("X(2)", Path = "GS/6", Description = "GS07 Responsible Agency Code")]
            public string AgencyCode { get; set; }

            [EdiValue("X(2)", Path = "GS/7", Description = "GS08 Version / Release / Industry Identifier Code")]
            public string Version { get; set; }

            /// <summary>
            /// A single Invoice rather than a list, so each group object holds one transaction set.
            /// TransactionsCount has a one-digit picture and is set independently of it.
            /// </summary>
            public Invoice Invoice { get; set; }

            [EdiValue("9(1)", Path = "GE/0", Description = "97 Number of Transaction Sets Included")]
            public int TransactionsCount { get; set; }

            [EdiValue("9(9)", Path = "GE/1", Description = "28 Group Control Number")]
            public int GroupTrailerControlNumber { get; set; }

        }



        /// <summary>
        /// Marks the transaction set opened by ST and closed by SE. Its segment-typed properties
        /// are declared in the order of the segments between them.
        /// </summary>
        [EdiMessage]
        public class Invoice
        {
            [EdiValue("X(3)", Path = "ST/0", Description = "ST01 - Transaction set ID code")]
            public string TransactionSetCode { get; set; }

            [EdiValue("9(9)", Path = "ST/1", Description = "ST02 - Transaction set control number")]
            public int TransactionSetControlNumber { get; set; }

            /// <summary>
            /// Balance and Currency hold the B3 and C3 segments, whose element values live on their
            /// own classes.
            /// </summary>
            public Balance Balance { get; set; }
            public Currency Currency { get; set; }

            /// <summary>
            /// Uses the N9_1 class, which reads both N9 elements as text.
            /// </summary>
            public N9_1 N9_1 { get; set; }

            /// <summary>
            /// A list, so G62 may occur several times, and each item holds the first two G62
            /// elements.
            /// </summary>
            public List<G62> G62 { get; set; }
            public R3 R3 { get; set; }

            /// <summary>
            /// N1_1, N1_2, N1_3 and N1Second all map the N1 tag with the same paths, so nothing in
            /// their attributes sets them apart. They differ only in property name and declared
            /// position, each followed by its own N3 and N4 properties.
            /// </summary>
            public N1 N1_1 { get; set; }
            public N1 N1_2 { get; set; }

            public N3 N3_1 { get; set; }
            public N4 N4_1 { get; set; }

            public N1Second N1Second { get; set; }

            public N3 N3_2 { get; set; }
            /// <summary>
            /// N4Second maps the same four N4 elements as N4, under a separate class.
            /// </summary>
            public N4Second N4Second { get; set; }

            public N1 N1_3 { get; set; }

            public N3 N3_3 { get; set; }
            public N4 N4_2 { get; set; }

            /// <summary>
            /// A repeating loop in which each LData item groups one LX with the L5, L0 and L1
            /// values that follow it.
            /// </summary>
            public List<LData> LData { get; set; }

            public L3 L3_1 { get; set; }


            /// <summary>
            /// Has no picture, so no width limit is declared. The code does not compute this count,
            /// so it must be set to the number of segments from ST through SE inclusive.
            /// </summary>
            [EdiValue(Path = "SE/0", Description = "SE01 - Number of included segments")]
            public int SegmentsCount { get; set; }

            [EdiValue("9(9)", Path = "SE/1", Description = "SE02 - Transaction set control number (same as ST02)")]
            public int TrailerTransactionSetControlNumber { get; set; }

        }

        /// <summary>
        /// One line item: an LX followed by its L5, L0 and L1 segments.
        /// </summary>
        [EdiMessage()]
        public class LData
        {
            public LX LX_1 { get; set; }

            public L5 L5_1 { get; set; }
            public L0 L0_1 { get; set; }
            public L1 L1_1 { get; set; }

        }

        /// <summary>
        /// Maps B3/0 through B3/11. Only B6 is a date, read and written as eight digits in yyyyMMdd
        /// form, and B4 has a numeric picture while being typed as a string.
        /// </summary>
        [EdiMessage()]
        public class Balance
        {
            [EdiValue("X(1)", Path = "B3/0", Description = "B1")]
            public string B1 { get; set; }

            [EdiValue("X(22)", Path = "B3/1", Description = "B2")]
            public string B2 { get; set; }

            [EdiValue("X(30)", Path = "B3/2", Description = "B3")]
            public string B3 { get; set; }

            [EdiValue("9(2)", Path = "B3/3", Description = "B4")]
            public string B4 { get; set; }

            [EdiValue("X(1)", Path = "B3/4", Description = "B5")]
            public string B5 { get; set; }

            [EdiValue("9(8)",Path = "B3/5", Format = "yyyyMMdd", Description = "B6" )]
            public DateTime B6 { get; set; }

            [EdiValue("X(12)", Path = "B3/6", Description = "B7")]
            public string B7 { get; set; }

            [EdiValue("X(9)", Path = "B3/7", Description = "B8")]
            public string B8 { get; set; }
            
            [EdiValue("X(9)", Path = "B3/8", Description = "B9")]
            public string B9 { get; set; }
            
            [EdiValue("X(9)", Path = "B3/9", Description = "B10")]
            public string B10 { get; set; }
            
            [EdiValue("X(9)", Path = "B3/10", Description = "B11")]
            public string B11 { get; set; }
            
            [EdiValue("X(6)", Path = "B3/11", Description = "B12")]
            public string B12 { get; set; }

        }

        [EdiMessage()]
        public class Currency
        {
            [EdiValue("X(9)", Path = "C3/0", Description = "C3")]
            public string C1 { get; set; }
        }

        /// <summary>
        /// Reads the second N9 element as a number of up to ten digits, whereas N9_1 keeps it as
        /// text.
        /// </summary>
        [EdiMessage()]
        public class N9
        {
            [EdiValue("X(9)", Path = "N9/0", Description = "N9")]
            public string N1 { get; set; }

            [EdiValue("9(10)", Path = "N9/1", Description = "N9")]
            public int N2 { get; set; }

        }

        [EdiMessage()]
        public class N9_1
        {
            [EdiValue("X(9)", Path = "N9/0", Description = "N9")]
            public string N1 { get; set; }

            [EdiValue("X(9)", Path = "N9/1", Description = "N9")]
            public string N2 { get; set; }

        }

        [EdiMessage()]
        public class G62
        {
            [EdiValue("X(9)", Path = "G62/0", Description = "G62")]
            public string G62_1 { get; set; }

            [EdiValue("X(9)", Path = "G62/1", Description = "G62")]
            public string G62_2 { get; set; }
        }

        /// <summary>
        /// Four R3 elements, each text up to nine characters.
        /// </summary>
        [EdiMessage()]
        public class R3
        {
            [EdiValue("X(9)", Path = "R3/0", Description = "R3")]
            public string R3_1 { get; set; }

            [EdiValue("X(9)", Path = "R3/1", Description = "R3")]
            public string R3_2 { get; set; }

            [EdiValue("X(9)", Path = "R3/2", Description = "R3")]
            public string R3_3 { get; set; }

            [EdiValue("X(9)", Path = "R3/3", Description = "R3")]
            public string R3_4 { get; set; }
        }
        /// <summary>
        /// First four N1 elements, each text up to nine characters.
        /// </summary>
        [EdiMessage()]
        public class N1
        {
            [EdiValue("X(9)", Path = "N1/0", Description = "N1")]
            public string N1_1 { get; set; }

            [EdiValue("X(9)", Path = "N1/1", Description = "N1")]
            public string N1_2 { get; set; }

            [EdiValue("X(9)", Path = "N1/2", Description = "N1")]
            public string N1_3 { get; set; }

            [EdiValue("X(9)", Path = "N1/3", Description = "N1")]
            public string N1_4 { get; set; }
        }

        /// <summary>
        /// Only the first N3 element is mapped.
        /// </summary>
        [EdiMessage()]
        public class N3
        {
            [EdiValue("X(9)", Path = "N3/0", Description = "N3")]
            public string N3_1 { get; set; }

        }

        [EdiMessage()]
        public class N4
        {
            [EdiValue("X(9)", Path = "N4/0", Description = "N4")]
            public string N4_1 { get; set; }

            [EdiValue("X(9)", Path = "N4/1", Description = "N4")]
            public string N4_2 { get; set; }

            [EdiValue("X(9)", Path = "N4/2", Description = "N4")]
            public string N4_3 { get; set; }

            [EdiValue("X(9)", Path = "N4/3", Description = "N4")]
            public string N4_4 { get; set; }

        }
        /// <summary>
        /// Same N1 tag as N1, but maps just the first two elements.
        /// </summary>
        [EdiMessage()]
        public class N1Second
        {
            [EdiValue("X(9)", Path = "N1/0", Description = "N1")]
            public string N1_1 { get; set; }

            [EdiValue("X(9)", Path = "N1/1", Description = "N1")]
            public string N1_2 { get; set; }

        }

        [EdiMessage()]
        public class N4Second
        {
            [EdiValue("X(9)", Path = "N4/0", Description = "N4")]
            public string N4_1 { get; set; }

            [EdiValue("X(9)", Path = "N4/1", Description = "N4")]
            public string N4_2 { get; set; }

            [EdiValue("X(9)", Path = "N4/2", Description = "N4")]
            public string N4_3 { get; set; }

            [EdiValue("X(9)", Path = "N4/3", Description = "N4")]
            public string N4_4 { get; set; }

        }

        [EdiMessage()]
        public class LX
        {
            [EdiValue("X(9)", Path = "LX/0", Description = "LX")]
            public string LX_1 { get; set; }
        }

        [EdiMessage()]
        public class L5
        {
            [EdiValue("X(9)", Path = "L5/0", Description = "L5")]
            public string L5_1 { get; set; }

            [EdiValue("X(9)", Path = "L5/1", Description = "L5")]
            public string L5_2 { get; set; }
        }

        /// <summary>
        /// Fifteen positions, L0/0 through L0/14, all held as text up to nine characters.
        /// </summary>
        [EdiMessage()]
        public class L0
        {
            [EdiValue("X(9)", Path = "L0/0", Description = "L0")]
            public string L0_1 { get; set; }

            [EdiValue("X(9)", Path = "L0/1", Description = "L0")]
            public string L0_2 { get; set; }

            [EdiValue("X(9)", Path = "L0/2", Description = "L0")]
            public string L0_3 { get; set; }

            [EdiValue("X(9)", Path = "L0/3", Description = "L0")]
            public string L0_4 { get; set; }

            [EdiValue("X(9)", Path = "L0/4", Description = "L0")]
            public string L0_5 { get; set; }

            [EdiValue("X(9)", Path = "L0/5", Description = "L0")]
            public string L0_6 { get; set; }

            [EdiValue("X(9)", Path = "L0/6", Description = "L0")]
            public string L0_7 { get; set; }

            [EdiValue("X(9)", Path = "L0/7", Description = "L0")]
            public string L0_8 { get; set; }

            [EdiValue("X(9)", Path = "L0/8", Description = "L0")]
            public string L0_9 { get; set; }

            [EdiValue("X(9)", Path = "L0/9", Description = "L0")]
            public string L0_10 { get; set; }

            [EdiValue("X(9)", Path = "L0/10", Description = "L0")]
            public string L0_11 { get; set; }

            [EdiValue("X(9)", Path = "L0/11", Description = "L0")]
            public string L0_12 { get; set; }

            [EdiValue("X(9)", Path = "L0/12", Description = "L0")]
            public string L0_13 { get; set; }

            [EdiValue("X(9)", Path = "L0/13", Description = "L0")]
            public string L0_14 { get; set; }

            [EdiValue("X(9)", Path = "L0/14", Description = "L0")]
            public string L0_15 { get; set; }
        }

        /// <summary>
        /// Twelve L1 positions, where the last, L1/11, allows 25 characters while the rest allow
        /// nine.
        /// </summary>
        [EdiMessage()]
        public class L1
        {
            [EdiValue("X(9)", Path = "L1/0", Description = "L1")]
            public string L1_1 { get; set; }

            [EdiValue("X(9)", Path = "L1/1", Description = "L2")]
            public string L1_2 { get; set; }

            [EdiValue("X(9)", Path = "L1/2", Description = "L3")]
            public string L1_3 { get; set; }

            [EdiValue("X(9)", Path = "L1/3", Description = "L4")]
            public string L1_4 { get; set; }

            [EdiValue("X(9)", Path = "L1/4", Description = "L5")]
            public string L1_5 { get; set; }

            [EdiValue("X(9)", Path = "L1/5", Description = "L6")]
            public string L1_6 { get; set; }

            [EdiValue("X(9)", Path = "L1/6", Description = "L7")]
            public string L1_7 { get; set; }

            [EdiValue("X(9)", Path = "L1/7", Description = "L8")]
            public string L1_8 { get; set; }

            [EdiValue("X(9)", Path = "L1/8", Description = "L9")]
            public string L1_9 { get; set; }

            [EdiValue("X(9)", Path = "L1/9", Description = "L10")]
            public string L1_10 { get; set; }

            [EdiValue("X(9)", Path = "L1/10", Description = "L11")]
            public string L1_11 { get; set; }

            [EdiValue("X(25)", Path = "L1/11", Description = "L12")]
            public string L1_12 { get; set; }
        }

        /// <summary>
        /// Twelve L3 positions. The third has the numeric picture 9(9) but is kept as a string like
        /// the others.
        /// </summary>
        [EdiMessage()]
        public class L3
        {
            [EdiValue("X(9)", Path = "L3/0", Description = "L3")]
            public string L3_1 { get; set; }

            [EdiValue("X(9)", Path = "L3/1", Description = "L3")]
            public string L3_2 { get; set; }

            [EdiValue("9(9)", Path = "L3/2", Description = "L3")]
            public string L3_3 { get; set; }

            [EdiValue("X(9)", Path = "L3/3", Description = "L3")]
            public string L3_4 { get; set; }

            [EdiValue("X(9)", Path = "L3/4", Description = "L3")]
            public string L3_5 { get; set; }

            [EdiValue("X(9)", Path = "L3/5", Description = "L3")]
            public string L3_6 { get; set; }

            [EdiValue("X(9)", Path = "L3/6", Description = "L3")]
            public string L3_7 { get; set; }

            [EdiValue("X(9)", Path = "L3/7", Description = "L3")]
            public string L3_8 { get; set; }

            [EdiValue("X(9)", Path = "L3/8", Description = "L3")]
            public string L3_9 { get; set; }

            [EdiValue("X(9)", Path = "L3/9", Description = "L3")]
            public string L3_10 { get; set; }

            [EdiValue("X(9)", Path = "L3/10", Description = "L3")]
            public string L3_11 { get; set; }

            [EdiValue("X(9)", Path = "L3/11", Description = "L3")]
            public string L3_12 { get; set; }
        }
    }
}
