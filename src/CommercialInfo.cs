/*
 * Maps the commercial invoice part of a shipment. CommercialInfo holds one invoice, which carries
 * an invoice number, organization addresses and a list of invoice lines, each with its quantities
 * and unit codes. All values stay strings as read from the XML, and any conversion is left to
 * callers.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    /// <summary>
    /// XmlRoot names the element only when this type is the document root; as a property, the
    /// element name comes from the property name.
    /// </summary>
    [XmlRoot(ElementName = "CommercialInfo")]
    public class CommercialInfo
    {
        public CommercialInvoiceCollection CommercialInvoiceCollection { get; set; }
    }

    [XmlRoot(ElementName = "CommercialInvoiceCollection")]
    public class CommercialInvoiceCollection
    {
        public CommercialInvoice CommercialInvoice { get; set; }
    }

    [XmlRoot(ElementName = "CommercialInvoice")]
    public class CommercialInvoice
    {
        public string InvoiceNumber { get; set; }
        public OrganizationAddressCollection OrganizationAddressCollection { get; set; }
        public CommercialInvoiceLineCollection CommercialInvoiceLineCollection { get; set; }
    }


    public class CommercialInvoiceLineCollection
    {
        [XmlElement("CommercialInvoiceLine")]
        public List<CommercialInvoiceLine> CommercialInvoiceLine { get; set; }
    }

    public class CommercialInvoiceLine
    {
        public string Description { get; set; }
        public string EntryLineNumber { get; set; }
        /// <summary>
        /// Quantity, weight and volume are kept as text, and their units sit in the matching unit
        /// objects below.
        /// </summary>
        public string InvoiceQuantity { get; set; }
        public string NetWeight { get; set; }
        public string Volume { get; set; }
        public NetWeightUnit NetWeightUnit { get; set; }
        public VolumeUnit VolumeUnit { get; set; }
        public InvoiceQuantityUnit InvoiceQuantityUnit { get; set; }
    }

    public class InvoiceQuantityUnit
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class NetWeightUnit
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
    public class VolumeUnit
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
