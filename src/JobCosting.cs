/*
 * Maps a shipment's job costing as a list of charge lines, each with a charge code, display order,
 * description, and local cost and sell amounts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    public class JobCosting
    {
        public ChargeLineCollection ChargeLineCollection { get; set; }
    }

    public class ChargeLineCollection
    {
        [XmlElement("ChargeLine")]
        public List<ChargeLine> ChargeLine { get; set; }
    }

    public class ChargeLine
    {
        public ChargeCode ChargeCode { get; set; }
        public string DisplaySequence { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Amounts stay as text for later formatting.
        /// </summary>
        public string CostLocalAmount { get; set; }
        public string SellLocalAmount { get; set; }
    }
}
