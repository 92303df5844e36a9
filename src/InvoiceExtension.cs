namespace InvoiceXMLConvertEdi210
{
    public static class InvoiceExtension
    {
        public static UniversalInterchangeInvoice InvoiceDeserializeXML(this string xmlstring)
        {
            var serializer = new XMLSerializer();
            var convertmodel = serializer.Deserialize<UniversalInterchangeInvoice>(xmlstring);
            return convertmodel;
        }


        public static UniversalInterchangeShipment ShipmentDeserializeXML(this string xmlstring)
        {
            var serializer = new XMLSerializer();
            var convertmodel = serializer.Deserialize<UniversalInterchangeShipment>(xmlstring);
            return convertmodel;
        }
    }
}
