/*
 * Maps the incoming universal interchange XML to classes for XmlSerializer. The root carries a
 * Header with sender and recipient IDs and a Body whose transaction info holds the invoice number,
 * posting journal lines, branch and address, currency, creation time and totals. Child elements
 * are read in the root's namespace, and element names follow property names unless an XmlElement
 * attribute gives one. Amounts and rates stay as text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InvoiceXMLConvertEdi210
{
	[XmlRoot(Namespace = "http://www.cargowise.com/Schemas/Universal/2011/11", ElementName = "UniversalInterchange")]
	public class UniversalInterchangeInvoice
	{
		public Header Header { get; set; }
		public Body Body { get; set; }


	}

	/// <summary>
	/// XmlRoot on a nested type applies only when that type is itself the document root. As a
	/// property, its element name comes from the property name.
	/// </summary>
	[XmlRoot(ElementName = "Header")]
	public class Header
	{
		[XmlElement("SenderID")]
		public string SenderID { get; set; }

		[XmlElement("RecipientID")]
		public string RecipientID { get; set; }
	}

	[XmlRoot(ElementName = "Body")]
	public class Body
	{

		public UniversalTransaction UniversalTransaction { get; set; }
	}

	[XmlRoot(ElementName = "UniversalTransaction")]
	public class UniversalTransaction
	{

		public TransactionInfo TransactionInfo { get; set; }
	}


	[XmlRoot(ElementName = "TransactionInfo")]
	public class TransactionInfo
	{

		public DataContext DataContext { get; set; }
		public PostingJournalCollection PostingJournalCollection { get; set; }
		public ShipmentCollection ShipmentCollection { get; set; }
		public string JobInvoiceNumber { get; set; }

		public LocalCurrency LocalCurrency { get; set; }

		public Branch Branch { get; set; }

		public BranchAddress BranchAddress { get; set; }
		public string CreateTime { get; set; }

		/// <summary>
		/// Computed and read-only, so XmlSerializer skips it. A null CreateTime gives
		/// DateTime.MinValue. An offset is dropped without converting the clock time, so
		/// 09:00+10:00 yields 09:00, and text that does not parse throws FormatException.
		/// </summary>
		public DateTime CreatedTime_dt => CreateTime == null ? DateTime.MinValue : DateTimeOffset.Parse(CreateTime).DateTime;
		/// <summary>
		/// Parsed as an int during deserialization, so non-integer text in this element makes the
		/// whole read fail.
		/// </summary>
		public int Number { get; set; }

		/// <summary>
		/// Totals and rate are kept as strings, so no culture-specific number parsing happens while
		/// reading.
		/// </summary>
		public string LocalTotal { get; set; }

		public string ExchangeRate { get; set; }
	}

	public class PostingJournalCollection
	{
		/// <summary>
		/// With no wrapper name, each PostingJournal child of this collection becomes one list
		/// item.
		/// </summary>
		[XmlElement("PostingJournal")]
		public List<PostingJournal> PostingJournal { get; set; }
	}

	public class PostingJournal
	{
		public ChargeCode ChargeCode { get; set; }

		public string LocalAmount { get; set; }
	}

	public class ChargeCode
	{
		public string Description { get; set; }

		public string Code { get; set; }
	}

	public class Branch
	{
		public string Code { get; set; }

		public string Name { get; set; }
	}

	public class BranchAddress
	{
		public string Address1 { get; set; }

		public string CompanyName { get; set; }

		public string City { get; set; }

		public string Postcode { get; set; }

		public CountryData Country { get; set; }

		public string State { get; set; }
	}

	[XmlRoot(ElementName = "Country")]
	public class CountryData
	{

		public string Country { get; set; }

		public string Code { get; set; }
	}

	[XmlRoot(ElementName = "DataContext")]
	public class DataContext
	{

		public DataSourceCollection DataSourceCollection { get; set; }
	}

	[XmlRoot(ElementName = "DataSourceCollection")]
	public class DataSourceCollection
	{

		public DataSource DataSource { get; set; }
	}

	[XmlRoot(ElementName = "DataSource")]
	public class DataSource
	{

		public string Type { get; set; }

		public string Key { get; set; }
	}


	[XmlRoot(ElementName = "LocalCurrency")]
	public class LocalCurrency
	{

		public string Code { get; set; }

		public string Description { get; set; }
	}

	[XmlRoot(ElementName = "ShipmentCollection")]
	public class ShipmentCollection
	{

		public Shipment Shipment { get; set; }
	}
}
