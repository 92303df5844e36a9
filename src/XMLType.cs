/*
 * Kinds of input XML that are told apart before converting.
 */
namespace InvoiceXMLConvertEdi210
{
    public enum XMLType
    {
        AccountingInvoice,
        Shipment
    }
}
