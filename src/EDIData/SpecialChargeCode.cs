/*
 * Builds a fixed lookup list of special charge codes, each pairing a short code with a display
 * name and an empty type.
 */
using System;
using System.Collections.Generic;

namespace InvoiceXMLConvertEdi210.EDIData
{
    partial class SpecialChargeCode
    {
        public string Code { get; set; }    
        public string Type { get; set; }
        public string Name { get; set; }
        
        /// <summary>
        /// Each call creates a new list holding five entries in insertion order, so a caller can
        /// change its copy without affecting what later calls return.
        /// </summary>
        public static List<SpecialChargeCode> GetSpecialChargeCode()
        {
            var resultList = new List<SpecialChargeCode>();
            resultList.Add(new SpecialChargeCode { Code = "400", Name = "Freight", Type = "" });
            resultList.Add(new SpecialChargeCode { Code = "FUE", Name = "Fuel Surcharge", Type = "" });
            resultList.Add(new SpecialChargeCode { Code = "HAZ", Name = "Hazardous Cargo Charge", Type = "" });
            resultList.Add(new SpecialChargeCode { Code = "INS", Name = "Insurance", Type = "" });
            resultList.Add(new SpecialChargeCode { Code = "LFT", Name = "Lift Gate", Type = "" });


            return resultList;
        }
    }
}
