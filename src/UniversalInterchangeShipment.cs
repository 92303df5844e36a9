/*
 * Minimal model for probing a shipment interchange through its header, its body and the
 * transaction's Shipment element.
 */
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    [XmlRoot(ElementName = "UniversalInterchange", Namespace = "http://www.cargowise.com/Schemas/Universal/2011/11")]
    public class UniversalInterchangeShipment
    {
        public Header Header { get; set; }
        public BodyShipment Body { get; set; }
    }

    [XmlRoot(ElementName = "Body")]
    public class BodyShipment
    {
        public UniversalTransactionShipment UniversalTransaction { get; set; }
    }

    /// <summary>
    /// XmlRoot applies only at the document root, so as a property this element is read under the
    /// property name UniversalTransaction.
    /// </summary>
    [XmlRoot(ElementName = "UniversalShipment")]
    public class UniversalTransactionShipment
    {
        public InterchangeShipment Shipment { get; set; }
    }
    [XmlRoot(ElementName = "Shipment")]
    public class InterchangeShipment
    {

    }
}
