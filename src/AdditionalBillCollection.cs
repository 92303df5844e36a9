/*
 * [XmlElement] lets repeated AdditionalBill children, without an extra wrapper element,
 * deserialize into one list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    public class AdditionalBillCollection
    {
        [XmlElement("AdditionalBill")]
        public List<AdditionalBill> AdditionalBill { get; set; }
    }
}
