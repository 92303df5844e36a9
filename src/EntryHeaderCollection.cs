/*
 * Maps one EntryHeader whose EntryLineCollection holds the repeated EntryLine elements, each a
 * line number and a description kept as text.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    public class EntryHeaderCollection
    {
        public EntryHeader EntryHeader { get; set; }
    }


    public class EntryHeader
    {
        public EntryLineCollection EntryLineCollection { get; set; }
    }

    public class EntryLineCollection
    {
        [XmlElement("EntryLine")]
        public List<EntryLine> EntryLine { get; set; }
    }

    public class EntryLine
    {
        public string LineNumber { get; set; }
        public string Description { get; set; }
    }
}
