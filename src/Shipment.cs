/*
 * Model of a shipment's data. It gathers the data context, local processing, transport leg,
 * commercial invoice, entry lines, pack, weight and volume totals with their units, dates, job
 * costing and additional bills.
 */
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    [XmlRoot(ElementName = "Shipment")]
    public class Shipment
    {
        public DataContext DataContext { get; set; }
        public LocalProcessing LocalProcessing { get; set; }
        public TransportLegCollection TransportLegCollection { get; set; }
        public CommercialInfo CommercialInfo { get; set; }
        public EntryHeaderCollection EntryHeaderCollection { get; set; }
        /// <summary>
        /// Totals are kept as raw XML text, and numeric conversion is left to callers.
        /// </summary>
        public string TotalNoOfPacks { get; set; }
        public string TotalWeight { get; set; }
        public string TotalVolume { get; set; }
        public VolumeUnit TotalVolumeUnit { get; set; }
        public WeightUnit TotalWeightUnit { get; set; }
        public string GoodsDescription { get; set; }
        public DateCollection DateCollection { get; set; }
        public JobCosting JobCosting { get; set; }
        public TotalNoOfPacksPackageType TotalNoOfPacksPackageType { get; set; }
        public AdditionalBillCollection AdditionalBillCollection { get; set; }
    }
}
