/*
 * Carries the estimated pickup and delivery values as unparsed strings from the XML.
 */
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
     [XmlRoot(ElementName = "LocalProcessing")]
    public class LocalProcessing
    {
        public string EstimatedPickup { get; set; }
        public string EstimatedDelivery { get; set; }
    }
}
