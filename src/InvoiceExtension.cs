/*
 * Extension methods that deserialize an XML string into the invoice or the shipment root model
 * through XMLSerializer; malformed or mismatched XML makes XmlSerializer throw
 * InvalidOperationException.
 */
namespace InvoiceXMLConvertEdi210
{
    public static class InvoiceExtension
    {
        public static UniversalInterchangeInvoice InvoiceDeserializeXML(this string xmlstring)
        {
            var serializer = new XMLSerializer();
            return serializer.Deserialize<UniversalInterchangeInvoice>(xmlstring);
        }


        public static UniversalInterchangeShipment ShipmentDeserializeXML(this string xmlstring)
        {
            var serializer = new XMLSerializer();
            return serializer.Deserialize<UniversalInterchangeShipment>(xmlstring);
        }
    }
}
