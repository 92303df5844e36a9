/*
 * Code and description of the package type behind the total pack count.
 */
namespace InvoiceXMLConvertEdi210
{
    public class TotalNoOfPacksPackageType
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
