/*
 * Data holders for an additional bill: its number and a bill type code and description.
 */
namespace InvoiceXMLConvertEdi210
{
    public class AdditionalBill
    {
        public string BillNumber { get; set; }
        public BillType BillType { get; set; }
    }

    public class BillType
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

}
