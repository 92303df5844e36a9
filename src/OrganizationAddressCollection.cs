/*
 * Maps the organizations attached to an invoice, each with an AddressType and its postal details.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
    public class OrganizationAddressCollection
    {
        [XmlElement("OrganizationAddress")]
        public List<OrganizationAddress> OrganizationAddress { get; set; } = new List<OrganizationAddress>();
    }

    [XmlRoot("OrganizationAddress")]
    public class OrganizationAddress
    {
        public string CompanyName { get; set; }
        public string AddressType { get; set; }
        public string OrganizationCode { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public CountryData Country { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
    }
}
