/*
 * Reads the shipment's typed dates and gives each one a compact date string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    public class DateCollection
    {
        [XmlElement("Date")]
        public List<Date> Date { get; set; }
    }
    public class Date
    {
        public string Type { get; set; }
        public string IsEstimate { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// ISO-8601
        /// </summary>
        public string Value_date
        {
            // Empty or missing Value gives ""; otherwise the calendar date is taken in the value's
            // own offset with the time dropped, and unparsable text throws FormatException.
            get
            {
                if (string.IsNullOrEmpty(this.Value)) return "";    
                var date = DateTimeOffset.Parse(Value);
                return date.ToString("yyyyMMdd");
            }        
        }

    }
}
