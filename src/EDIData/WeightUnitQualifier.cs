/*
 * Holds the fixed table of weight unit codes. Each call to GetWeightUnitQualifier builds a new
 * list that pairs K with kilograms and L with pounds.
 */
using System;
using System.Collections.Generic;

namespace InvoiceXMLConvertEdi210.EDIData
{
    class WeightUnitQualifier
    {
        public string Unit { get; set; }
        public string UnitName { get; set; }

        public static List<WeightUnitQualifier> GetWeightUnitQualifier()
        {
            var resultList = new List<WeightUnitQualifier>();
            resultList.Add(new WeightUnitQualifier { Unit = "K", UnitName = "Kilograms" });
            resultList.Add(new WeightUnitQualifier { Unit = "L", UnitName = "Pounds" });


            return resultList;
        }
    }
}
