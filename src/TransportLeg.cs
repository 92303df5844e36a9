/*
 * Maps one transport leg's estimated arrival and departure and exposes each as a yyyyMMdd string.
 */
using System;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
   [XmlRoot(ElementName = "TransportLegCollection")]
    public class TransportLegCollection
    {
        public TransportLeg TransportLeg { get; set; }
    }
        [XmlRoot(ElementName = "TransportLeg")]
    public class TransportLeg
    {
        public string EstimatedArrival { get; set; }
        /// <summary>
        /// Read-only, so XmlSerializer ignores it.
        /// </summary>
        public string EstimatedArrival_st
        {
            get
            {
                // Empty or missing values give ""; otherwise the date is formatted in the value's
                // own offset with the time dropped, and unparsable text throws FormatException.
                return string.IsNullOrEmpty(this.EstimatedArrival) ? "" : DateTimeOffset.Parse(EstimatedArrival).ToString("yyyyMMdd");
            }
        }
        public string EstimatedDeparture { get; set; }
        public string EstimatedDeparture_st
        {
            get
            {
                return string.IsNullOrEmpty(this.EstimatedDeparture) ? "" : DateTimeOffset.Parse(EstimatedDeparture).ToString("yyyyMMdd");
            }
        }
    }
}
