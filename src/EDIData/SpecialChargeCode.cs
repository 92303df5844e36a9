using System;

namespace InvoiceXMLConvertEdi210.EDIData
{
    partial class SpecialChargeCode
    {
        public string Code { get; set; }    
        public string Type { get; set; }
        public string Name { get; set; }
        
    }
}
