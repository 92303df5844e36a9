/*
 * Holds the fixed table of volume unit codes. Each call to GetVolumeUnitQualifiers builds a new
 * list that pairs X with cubic metres and E with cubic feet.
 */
using System;
using System.Collections.Generic;

namespace InvoiceXMLConvertEdi210.EDIData
{
    class VolumeUnitQualifier
    {
        public string Unit { get; set; }
        public string UnitName { get; set; }

        public static List<VolumeUnitQualifier> GetVolumeUnitQualifiers()
        {
            var resultList = new List<VolumeUnitQualifier>();
            resultList.Add(new VolumeUnitQualifier { Unit = "X", UnitName = "Cubic Metres" });
            resultList.Add(new VolumeUnitQualifier { Unit = "E", UnitName = "Cubic Feet" });


            return resultList;
        }
    }
}
