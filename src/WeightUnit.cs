/*
 * Code and description of the shipment's total weight unit.
 */
namespace InvoiceXMLConvertEdi210
{
    public class WeightUnit
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
