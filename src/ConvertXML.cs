/*
 * Converts one exported shipment invoice XML into a single X12 210 interchange, writes it to a
 * local folder and uploads that file over SFTP, returning true only when every step finishes.
 * SendAndConvert runs the whole path in order: read and deserialize the XML, pull each field out
 * of the nested UniversalInterchangeInvoice graph, fill the indice.Edi Interchange model,
 * serialize it with the X12 grammar, then upload the saved file. Every step is reported through
 * WriteToFile, which also forwards to Logs, so each message reaches the console, a daily service
 * log and a per-invoice log whose name ties the XML file to the EDI file. Any exception during
 * conversion is caught once at the end and becomes a false result. getSftpConnection and
 * PrivateKeyAuthenticationMethods build a key-based connection, separate from the password
 * connection the upload uses.
 */
namespace InvoiceXMLConvertEdi210 {
    using InvoiceXMLConvertEdi210.Extension;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Renci.SshNet;
    using System.Configuration;
    using indice.Edi;

    public class ConvertXML {
        /// <summary>
        /// edifilepath is the local output folder, joined to the EDI name with a backslash.
        /// controlNumber is used directly for the interchange and group control numbers, and in
        /// padded form for the transaction set control number. invoicenumber only affects log file
        /// names and messages.
        /// </summary>
        public static bool SendAndConvert(string xmlfullfilepathname, string edifilepath, int controlNumber, string invoicenumber) {
            // The EDI name is "EDI" followed by the year, month, day, hour, minute and second
            // digits. Two calls within the same second therefore produce the same name, and the
            // later local file overwrites the earlier one through FileMode.Create.
            string ediName = "EDI" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string ediFileName = ediName + ".txt";
            string xmlText = string.Empty;

            // xmlName + "_" + ediFileName is the log name passed to every WriteToFile call, and
            // WriteToFile strips the .txt again. For orders.xml, the per-invoice log name therefore
            // ends in orders_EDI followed by the timestamp digits.
            string xmlName = Path.GetFileNameWithoutExtension(xmlfullfilepathname);
            string xmlFileName = Path.GetFileName(xmlfullfilepathname);

            try {
                // The start line records both the XML name and the EDI name, so a per-invoice log
                // can be matched to the uploaded file.
                WriteToFile(invoicenumber + " Start - XML File: " + xmlFileName + " EDI 210: " + ediFileName, xmlName + "_" + ediFileName, invoicenumber);

                // Step 1: Read XML
                WriteToFile("Reading XML", xmlName + "_" + ediFileName, invoicenumber);
                // The whole XML file is read into memory as one string before deserialization. A
                // missing or locked file throws here and goes straight to the catch block.
                xmlText = File.ReadAllText(xmlfullfilepathname);

                WriteToFile("Checking XML Type", xmlName + "_" + ediFileName, invoicenumber);
                UniversalInterchangeInvoice universalInterchangeInvoice;
                WriteToFile("Serializing XML", xmlName + "_" + ediFileName, invoicenumber);
                // Any exception raised while turning the text into the invoice model ends in the
                // catch block and yields false. In that case nothing is written to the EDI folder.
                universalInterchangeInvoice = InvoiceExtension.InvoiceDeserializeXML(xmlText);
                WriteToFile("Serialize XML Done", xmlName + "_" + ediFileName, invoicenumber);

                // Step 2: Get Value
                WriteToFile("Moving XML Data to EDI 210 Model", xmlName + "_" + ediFileName, invoicenumber);
                // senderId and receiverId are the fixed sender and receiver identifiers. senderId is
                // reused later as B11, R3_1, the SE party identifier and the functional group
                // sender code.
                string senderId = "TA80";
                string receiverId = "8004171844";
                // X12 ISA sender and receiver IDs are fixed 15-character fields, which is why both
                // identifiers pass through AddSpacesX with width 15 before they go into the
                // interchange header.
                string paddedSenderId = EDIConverterExtension.AddSpacesX(senderId, 15);
                string paddedReceiverId = EDIConverterExtension.AddSpacesX(receiverId, 15);
                // Every read below walks the full property chain from Body down. A missing element
                // anywhere on the path throws NullReferenceException, and because a success line
                // is logged after each read, the last such line in the per-invoice log shows which
                // field was read last before a failure.
                string commercialInvoiceNumber = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.InvoiceNumber;
                WriteToFile("InvoiceNumber - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string key = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.DataContext.DataSourceCollection.DataSource.Key;
                WriteToFile("ShipmentIdentificationNumber - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string code = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.LocalCurrency.Code;
                WriteToFile("Currency - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string referenceIdentification = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.DataContext.DataSourceCollection.DataSource.Key;
                WriteToFile("ReferenceIdentification - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldToPartyCode = "GPS1002";
                string companyName = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.BranchAddress.CompanyName;
                WriteToFile("FDAShipper - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchCode = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.Branch.Code;
                WriteToFile("FDAShipperOrganizationCode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchName = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.Branch.Name;
                WriteToFile("SoldToParty - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchAddress1 = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.BranchAddress.Address1;
                WriteToFile("Address1 - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchCity = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.BranchAddress.City;
                WriteToFile("City - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchPostcode = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.BranchAddress.Postcode;
                WriteToFile("Postcode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchCountryCode = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.BranchAddress.Country.Code;
                WriteToFile("CountryCode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string branchState = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.BranchAddress.State;
                WriteToFile("State - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                // FirstOrDefault returns null when no address has the ShipToParty type, so the
                // property read throws and the whole conversion returns false. The following five
                // reads repeat the same search instead of reusing one result.
                string shiptoorganization = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType == "ShipToParty").CompanyName;
                WriteToFile("ShipToParty - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string shiptopartyaddress = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType.ToUpper() == "ShipToParty".ToUpper()).Address1;
                WriteToFile("ShipToPartyAddress - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string shiptopartycity = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType.ToUpper() == "ShipToParty".ToUpper()).City;
                WriteToFile("ShipToPartyCity - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string shiptopartystate = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType.ToUpper() == "ShipToParty".ToUpper()).State;
                WriteToFile("ShipToPartyState - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string shiptopartypostcode = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType.ToUpper() == "ShipToParty".ToUpper()).Postcode;
                WriteToFile("ShipToPartyPostcode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string shiptopartycountry = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType.ToUpper() == "ShipToParty".ToUpper()).Country.Code;
                WriteToFile("ShipToPartyCountry - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                // The SoldToParty address is looked up once and kept. If it is absent, the null
                // surfaces as an exception at the first property read below rather than here.
                OrganizationAddress SoldtopartyOrganizationAddress = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.FirstOrDefault(x => x.AddressType.ToUpper() == "SoldToParty".ToUpper());
                WriteToFile("SoldToPartydata - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldtopartyorganization = SoldtopartyOrganizationAddress.CompanyName;
                WriteToFile("SoldToPartyOrganization - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldtopartyaddress = SoldtopartyOrganizationAddress.Address1;
                WriteToFile("ShipToPartyCountry - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldtopartycity = SoldtopartyOrganizationAddress.City;
                WriteToFile("SoldToPartyCity - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldtopartystate = SoldtopartyOrganizationAddress.State;
                WriteToFile("SoldToPartyState - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldtopartypostcode = SoldtopartyOrganizationAddress.Postcode;
                WriteToFile("SoldToPartyPostcode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string soldtopartycountry = SoldtopartyOrganizationAddress.Country.Code;
                WriteToFile("SoldToPartyCountryCode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                // Weight, volume and pack counts stay as strings. They are formatted to two
                // decimals and stripped of the point only where each EDI element is built.
                string totalWeight = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalWeight;
                WriteToFile("TotalWeight - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string weightUnitCode = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalWeightUnit.Code;
                WriteToFile("TotalWeightCode - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string weightUnitDescription = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalWeightUnit.Description;
                WriteToFile("TotalWeightDescription - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string totalVolume = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalVolume;
                WriteToFile("TotalVolume - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string volumeUnitCode = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalVolumeUnit.Code;
                WriteToFile("TotalVolumeUnit - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string volumeUnitDescription = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalVolumeUnit.Description;
                WriteToFile("TotalVolumeUnitDescription - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string totalNoOfPacks = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalNoOfPacks;
                WriteToFile("TotalNoOfPacks - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string goodsDescription = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.GoodsDescription;
                WriteToFile("GoodsDescription - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                // Departure and Arrival dates are matched on the exact Type text, and their string
                // values go unchanged into G62 and B9. If either date is missing, the chained
                // Value_date read throws.
                string departureDate = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.DateCollection.Date.FirstOrDefault(x => x.Type == "Departure").Value_date;
                WriteToFile("Departure - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string arrivalDate = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.DateCollection.Date.FirstOrDefault(x => x.Type == "Arrival").Value_date;
                WriteToFile("Arrival - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                // The transaction's creation time serves as B6 and as both the GS date and time.
                // The group header therefore carries the source creation moment, not the moment of
                // conversion.
                DateTime createdTime = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.CreatedTime_dt;
                WriteToFile("CreatedTime - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string packageType = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalNoOfPacksPackageType.Code;
                WriteToFile("PackageType - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string packageDescription = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.TotalNoOfPacksPackageType.Description;
                WriteToFile("PackageDescription - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string localTotal = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.LocalTotal;
                WriteToFile("LocalTotal - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string jobInvoiceNumber = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.JobInvoiceNumber;
                WriteToFile("JobInvoiceNumber - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);

                // paddedControlNumber is the control number right-padded with zeros to eight
                // characters. For example, 25 becomes "25000000", and appending "1" gives
                // 250000001. A number that already has eight or more digits gets no padding.
                string paddedControlNumber = controlNumber.ToString();
                for (int i = 0; i < (8 - controlNumber.ToString().Length); i++) {
                    paddedControlNumber = paddedControlNumber + "0";
                }

                // Convert.ToInt32 throws OverflowException once the padded digits plus "1" exceed
                // Int32.MaxValue, for example a nine-digit number starting with 3. That exception
                // ends in the catch block and returns false.
                int transactionSetControlNumber = Convert.ToInt32(paddedControlNumber + "1");
                WriteToFile("Number - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string exchangeRate = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ExchangeRate;
                WriteToFile("ExchangeRate - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                // estimatedArrival is never assigned anything else, so B12 is always empty.
                string estimatedArrival = "";
                WriteToFile("EstimatedArrival - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);

                // masterBill holds the bill whose BillType code is MWB; houseBill holds the HWB
                // bill. Either one is null when the collection has no such entry.
                AdditionalBill masterBill = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.AdditionalBillCollection.AdditionalBill.FirstOrDefault(x => x.BillType.Code == "MWB");
                WriteToFile("MasterWaybill - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                AdditionalBill houseBill = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.AdditionalBillCollection.AdditionalBill.FirstOrDefault(x => x.BillType.Code == "HWB");
                WriteToFile("HouseWaybill - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                string billOfLading = "";
                // The bill of lading prefers a non-empty HWB number, then falls back to the MWB
                // number, then to an empty string. For example, an HWB with an empty number and an
                // MWB numbered 123 gives 123.
                if (houseBill != null) {
                    if (houseBill.BillNumber.Length >= 1) {
                        billOfLading = houseBill.BillNumber;
                        WriteToFile("BillofLading1 - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                    }
                    else {
                        billOfLading = ((masterBill == null) ? "" : masterBill.BillNumber);
                        WriteToFile("BillofLading2 - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                    }
                }
                else {
                    billOfLading = (masterBill == null) ? "" : masterBill.BillNumber;
                    WriteToFile("BillofLading3 - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                }


                // The X12 grammar is used only at serialization time, where it sets the separators
                // and segment layout for the text writer.
                IEdiGrammar x12 = EdiGrammar.NewX12();

                // ControlNumber is set here and again as TrailerControlNumber below. X12 requires
                // the ISA and IEA control numbers to be equal.
                Interchange interchange = new Interchange {
                    AuthorizationInformationQualifier = 0,
                    AuthorizationInformation = EDIConverterExtension.AddSpacesX(string.Empty, 10),
                    Security_Information_Qualifier = "00",
                    Security_Information = EDIConverterExtension.AddSpacesX(string.Empty, 10),
                    ID_Qualifier = "02",
                    Sender_ID = paddedSenderId,
                    ID_Qualifier2 = "12",
                    Receiver_ID = paddedReceiverId,
                    Control_Standards_ID = "U",
                    ControlVersion = 401,
                    AcknowledgementRequested = false,
                    ControlNumber = controlNumber,
                    Usage_Indicator = "P",
                    Component_Element_Separator = '^'
                };

                // Exactly one functional group carrying exactly one invoice is built, which
                // matches the counts of 1 set later on the group and the interchange.
                Interchange.FunctionalGroup group = new Interchange.FunctionalGroup();


                // Group One

                // Transaction Set
                Interchange.Invoice invoice = new Interchange.Invoice {
                    TransactionSetCode = "210",
                    TransactionSetControlNumber = transactionSetControlNumber,
                    TrailerTransactionSetControlNumber = transactionSetControlNumber
                };

                // B3
                Interchange.Balance balance = new Interchange.Balance {
                    B1 = "",
                    B2 = jobInvoiceNumber,
                    B3 = billOfLading, 
                    B4 = "CC",
                    B5 = EDIConverterExtension.GetWeightUnitQualifier(weightUnitDescription),
                    B6 = createdTime,
                    B7 = EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(localTotal, 2)),
                    B8 = "",
                    B9 = arrivalDate,
                    B10 = "035",
                    B11 = senderId,
                    B12 = estimatedArrival
                };

                // The B3 segment object is attached only after all its elements are filled. The
                // serializer reads the invoice graph only when Serialize runs, so assignment order
                // here does not change the output.
                invoice.Balance = balance;

                // C3
                Interchange.Currency currency = new Interchange.Currency {
                    C1 = code
                };

                invoice.Currency = currency;

                // Arrival is added before departure, and the serialized G62 segments keep this
                // list order.
                invoice.G62 = new List<Interchange.G62>();
                // Arrival date
                invoice.G62.Add(new Interchange.G62() { G62_1 = "35", G62_2 = arrivalDate });
                // Departure date
                invoice.G62.Add(new Interchange.G62() { G62_1 = "86", G62_2 = departureDate });

                // R3 repeats the fixed sender identifier senderId as its first element.
                invoice.R3 = new Interchange.R3() { R3_1 = senderId, R3_2 = "B", R3_3 = "", R3_4 = "SB" };

                // Items 

                // N1 SE FDA Shipper
                invoice.N1_1 = new Interchange.N1() { N1_1 = "SE", N1_2 = branchName, N1_3 = "2", N1_4 = senderId };
                // N1 SF FDA Shipper
                invoice.N1_2 = new Interchange.N1() { N1_1 = "SF", N1_2 = companyName, N1_3 = "FA", N1_4 = branchCode };

                // N3 FDA Shipper
                invoice.N3_1 = new Interchange.N3() { N3_1 = branchAddress1 };
                // N4 FDA Shipper
                invoice.N4_1 = new Interchange.N4() { N4_1 = branchCity, N4_2 = branchState, N4_3 = branchPostcode, N4_4 = branchCountryCode };

                // N1 ST Ship to Party
                invoice.N1Second = new Interchange.N1Second() { N1_1 = "ST", N1_2 = shiptoorganization };

                // N3 Ship to Party
                invoice.N3_2 = new Interchange.N3() { N3_1 = shiptopartyaddress };
                // N4 Ship to Party
                invoice.N4Second = new Interchange.N4Second() { N4_1 = shiptopartycity, N4_2 = shiptopartystate, N4_3 = shiptopartypostcode, N4_4 = shiptopartycountry };

                // N1 BY Sold to Party
                invoice.N1_3 = new Interchange.N1() { N1_1 = "BY", N1_2 = soldtopartyorganization, N1_3 = "92", N1_4 = soldToPartyCode };

                // One LData entry is added per charge line, and each entry becomes a loop of LX,
                // L5, L0 and L1 segments.
                invoice.LData = new List<Interchange.LData>();

                // If the charge line list is null, the foreach throws and the conversion fails. An
                // empty list produces no line loops, leaving the segment count at its fixed base.
                List<ChargeLine> list = universalInterchangeInvoice.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment.JobCosting.ChargeLineCollection.ChargeLine;
                WriteToFile("chargeline - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);

                // Weight, volume and pack values are shipment totals, so each charge line repeats
                // the same L0 quantities. Only the sequence number, the amount and the charge code
                // differ from line to line.
                foreach (ChargeLine chargeLine in list) {
                    string packCountQualifier = string.Empty;
                    string packCount = string.Empty;
                    // The pack count and its "U" qualifier are set together, so L0_13 and L0_15
                    // are either both filled or both empty.
                    if (!string.IsNullOrEmpty(totalNoOfPacks)) {
                        packCountQualifier = "U";
                        packCount = totalNoOfPacks;
                        WriteToFile("ResponseCodePGK - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                    }
                    string weightQualifier = string.Empty;
                    string weight = string.Empty;
                    // The weight and its "G" qualifier are filled only when the formatted weight
                    // is non-empty. Otherwise both L0_4 and L0_5 stay empty.
                    if (!string.IsNullOrEmpty(EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalWeight, 2)))) {
                        weightQualifier = "G";
                        weight = EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalWeight, 2));
                        WriteToFile("WeightData - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                    }
                    string volumeQualifier = string.Empty;
                    string volume = string.Empty;
                    // Volume is written only when both the formatted value and a volume qualifier
                    // derived from the unit description exist. This way a value never appears
                    // without its unit.
                    if (!string.IsNullOrEmpty(EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalVolume, 2))) && !string.IsNullOrEmpty(EDIConverterExtension.GetVolumeUnitQualifier(volumeUnitDescription))) {
                        volumeQualifier = EDIConverterExtension.GetVolumeUnitQualifier(volumeUnitDescription);
                        volume = EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalVolume, 2));
                        WriteToFile("VolumeData - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                    }
                    string packagingFormCode = string.Empty;
                    string ladingQuantity = string.Empty;
                    // The packaging code and pack count in L0_8 and L0_9 require a package type, a
                    // pack count and a recognised packaging form code. If any one of them is
                    // missing, both stay empty.
                    if (!string.IsNullOrEmpty(packageType) && !string.IsNullOrEmpty(totalNoOfPacks) && !string.IsNullOrEmpty(EDIConverterExtension.GetPackagingFormCode(packageType))) {
                        packagingFormCode = EDIConverterExtension.GetPackagingFormCode(packageType);
                        WriteToFile("QuantityQualifier - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                        ladingQuantity = totalNoOfPacks;
                        WriteToFile("QuantityData - Success Serilize", xmlName + "_" + ediFileName, invoicenumber);
                    }
                    // DisplaySequence numbers all four segments of the loop. The L1 amount is the
                    // charge line's local sell amount, formatted to two decimals without the
                    // point.
                    invoice.LData.Add(new Interchange.LData {
                        LX_1 = new Interchange.LX {
                            LX_1 = chargeLine.DisplaySequence
                        },
                        L5_1 = new Interchange.L5 {
                            L5_1 = chargeLine.DisplaySequence,
                            L5_2 = goodsDescription
                        },
                        L0_1 = new Interchange.L0 {
                            L0_1 = chargeLine.DisplaySequence,
                            L0_2 = "",
                            L0_3 = "",
                            L0_4 = weight,
                            L0_5 = weightQualifier,
                            L0_6 = volume,
                            L0_7 = volumeQualifier,
                            L0_8 = ladingQuantity,
                            L0_9 = packagingFormCode,
                            L0_10 = "",
                            L0_11 = EDIConverterExtension.GetWeightUnitQualifier(weightUnitDescription),
                            L0_12 = "",
                            L0_13 = packCount,
                            L0_14 = EDIConverterExtension.GetPackagingFormCode(packageDescription),
                            L0_15 = packCountQualifier
                        },
                        L1_1 = new Interchange.L1 {
                            L1_1 = chargeLine.DisplaySequence,
                            L1_2 = "",
                            L1_3 = "",
                            L1_4 = EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(chargeLine.SellLocalAmount, 2)),
                            L1_5 = "",
                            L1_6 = "",
                            L1_7 = "",
                            L1_8 = EDIConverterExtension.GetSpecialChargeCode(chargeLine.ChargeCode.Description),
                            L1_9 = "",
                            L1_10 = "",
                            L1_11 = "",
                            L1_12 = chargeLine.ChargeCode.Description
                        }
                    });
                }

                // L3 carries the invoice totals: the total weight with qualifier "G", the local
                // total as the charge amount, the volume and the pack count.
                invoice.L3_1 = new Interchange.L3 {
                    L3_1 = EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalWeight, 2)),
                    L3_2 = "G",
                    L3_3 = "",
                    L3_4 = "",
                    L3_5 = EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(localTotal, 2)),
                    L3_6 = "",
                    L3_7 = "",
                    L3_8 = "",
                    L3_9 = (EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalVolume, 2)) == "000") ? "" : EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalVolume, 2)),
                    L3_10 = (EDIConverterExtension.DecimalStringRemovePoint(EDIConverterExtension.DecimalNotation(totalVolume, 2)) == "000") ? "" : "E",
                    L3_11 = totalNoOfPacks,
                    L3_12 = EDIConverterExtension.GetWeightUnitQualifier(weightUnitDescription)
                };

                // The segment count is 16, plus four per charge line for the LX, L5, L0 and L1
                // segments added in the loop. Three charge lines give 16 + 12 = 28.
                invoice.SegmentsCount = 16 + (list.Count * 4);

                group.Invoice = invoice;

                // concluded group one
                group.FunctionalIdentifierCode = "IM";
                // The group sender and receiver codes reuse the same fixed identifiers as the ISA
                // sender and receiver, this time without the 15-character padding.
                group.ApplicationSenderCode = senderId;
                group.ApplicationReceiverCode = receiverId;
                group.Date = createdTime;
                group.Time = createdTime;
                group.AgencyCode = "X";
                // The group control number equals the interchange control number, and the GE
                // trailer value assigned below must repeat it.
                group.GroupControlNumber = controlNumber;
                group.Version = "004010";
                group.TransactionsCount = 1;
                group.GroupTrailerControlNumber = 1;
                group.GroupTrailerControlNumber = controlNumber;
                // end group 1

                interchange.Groups = new List<Interchange.FunctionalGroup>();
                // add group 1
                interchange.Groups.Add(group);
                // GroupsCount and TrailerControlNumber form the IEA trailer. They must agree with
                // the single group added above and with the ISA control number.
                interchange.GroupsCount = 1;
                interchange.TrailerControlNumber = controlNumber;


                // Step 4: Save to local EDI
                string path = edifilepath + @"\" + ediFileName; 
                // The local path reuses ediFileName, so the saved file, the remote file and the
                // per-invoice log name all share one timestamp.
                WriteToFile("Saving to " + path, xmlName + "_" + ediFileName, invoicenumber);

                WriteToFile("Creating EDI 210", xmlName + "_" + ediFileName, invoicenumber);
                // FileMode.Create truncates any existing file with the same name. Both writers are
                // disposed before the upload, so the file is flushed and closed before it is
                // reopened for reading.
                using (var sw = new StreamWriter(File.Open(path, FileMode.Create))) {
                    WriteToFile("Saving EDI", xmlName + "_" + ediFileName, invoicenumber);
                    using (var writer = new EdiTextWriter(sw, x12)) {
                        new EdiSerializer().Serialize(writer, interchange);
                    }
                }

                // Step 5: Send to U.S BANK
                PasswordConnectionInfo connectionInfo = new PasswordConnectionInfo(ConfigurationManager.AppSettings["SftpServer"], 20022, "SFTP_USERNAME", ConfigurationManager.AppSettings["SftpPassword"]);

                // The upload uses the password connection built just above, not the key-based
                // connection that getSftpConnection can build.
                using (SftpClient sftp = new SftpClient(connectionInfo)) {
                    WriteToFile("Connect to server", xmlName + "_" + ediFileName, invoicenumber);
                    // A connection or authentication failure throws here. The catch then returns
                    // false, but the EDI file already saved locally is left in place.
                    sftp.Connect();
                    WriteToFile("Connected to server", xmlName + "_" + ediFileName, invoicenumber);

                    WriteToFile("Creating FileStream object to stream a file", xmlName + "_" + ediFileName, invoicenumber);

                    // The saved file is reopened read-only from disk, so exactly the bytes written
                    // by the serializer are what gets uploaded.
                    using (FileStream fs = new FileStream(path, FileMode.Open)) {
                        WriteToFile("Sending FileStream object to stream a file", xmlName + "_" + ediFileName, invoicenumber);
                        // The buffer size sets how much data each SFTP write request carries
                        // during UploadFile.
                        sftp.BufferSize = 1024;
                        // The remote file takes the same name as the local one, inside the Dropoff
                        // folder under the account's directory.
                        sftp.UploadFile(fs, "/SFTP_USERNAME/Dropoff/" + ediFileName);
                        WriteToFile("Uploaded", xmlName + "_" + ediFileName, invoicenumber);
                    }

                    sftp.Dispose();
                }

                // The End line and the separator are written only on success. A failed run writes
                // its own End line in the catch block, without the separator.
                WriteToFile("End - XML File: " + xmlFileName + " EDI 210: " + ediFileName, xmlName + "_" + ediFileName, invoicenumber);
                WriteToFile("-----------------------------------------------", xmlName + "_" + ediFileName, invoicenumber);
                return true;
            }
            catch (Exception exception) {
                // The error message goes to the per-invoice log. The extra Logs call also adds
                // full XML and EDI names to the daily log, which, through WriteToFile, already
                // received the short error line.
                WriteToFile("Error: " + exception.Message, xmlName + "_" + ediFileName, invoicenumber);
                WriteToFile("End - XML File: " + xmlFileName + " EDI 210: " + ediFileName, xmlName + "_" + ediFileName, invoicenumber);
                Logs("XML Filename: " + xmlfullfilepathname + " EDI Filename: " + ediFileName + " Error Message:" + exception.Message);
                return false;
            }
        }

       
        /// <summary>
        /// Logs writes the message to the console and appends it to a daily service log. Every
        /// failure inside the try is swallowed, so logging never stops a conversion.
        /// </summary>
        public static void Logs(string Message) {
            // The console line carries the time of day with AM/PM, while the lines written to the
            // file carry only the weekday and date.
            Console.WriteLine(DateTime.Now.ToString("dddd, dd MMMM yyyy hh:mm:ss tt") + " " + Message);
            try {
                string devFolder = "";
                // If the Environment setting is missing, ToString on null throws and the whole
                // write is silently skipped. Any value other than the two checked leaves devFolder
                // empty, making the path relative to the current directory.
                if (ConfigurationManager.AppSettings["Environment"].ToString() == "Development") {
                    devFolder = @"C:\inetpub\QUALALIA\";
                }

                if (ConfigurationManager.AppSettings["Environment"].ToString() == "Production") {
                    devFolder = @"F:\Inetpub\vhosts\edi.bralerex.com\httpdocs\";
                }

                // The Logs folder is created under the environment-specific folder that the file
                // path uses.
                string folder = devFolder + "Logs";

                if (!Directory.Exists(folder)) {
                    Directory.CreateDirectory(folder);
                }

                // The short date follows the current culture, and slashes are replaced with
                // underscores so the date can appear in a file name. A new file therefore starts
                // each day.
                string path = devFolder + @"Logs\" + "ServiceLog_" + DateTime.Now.Date.ToShortDateString().Replace('/', '_') + ".txt";
                Console.WriteLine("------------------" + path);
                // The first message of the day creates the file; later messages append to it.
                if (!File.Exists(path)) {
                    using (StreamWriter sw = File.CreateText(path)) {
                        sw.WriteLine(DateTime.Now.ToString("dddd, dd MMMM yyyy") + " " + Message);
                    }
                }
                else {
                    using (StreamWriter sw = File.AppendText(path)) {
                        sw.WriteLine(DateTime.Now.ToString("dddd, dd MMMM yyyy") + " " + Message);
                    }
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// WriteToFile writes a message to the console, to the daily log through Logs, and to a
        /// per-invoice log. Because Logs also prints to the console, every message appears on the
        /// console twice.
        /// </summary>
        public static void WriteToFile(string Message, string addedfilename, string InvoiceNumber) {
            Console.WriteLine(DateTime.Now.ToString("dddd, dd MMMM yyyy hh:mm:ss tt") + " " + Message);
            Logs(Message);
            
            try {
                string devFolder = "";
                if (ConfigurationManager.AppSettings["Environment"].ToString() == "Development") {
                    devFolder = @"C:\inetpub\QUALALIA";
                }

                if (ConfigurationManager.AppSettings["Environment"].ToString() == "Production") {
                    devFolder = @"F:\Inetpub\vhosts\edi.bralerex.com\httpdocs";
                }

                // Like Logs, this method creates the Logs folder under the same environment folder
                // that the file path uses.
                string folder = devFolder + @"\Logs";

                if (!Directory.Exists(folder)) {
                    Directory.CreateDirectory(folder);
                }

                // The per-invoice log name is the invoice number, then ServiceLog_, the
                // culture-formatted date with underscores, an underscore, and addedfilename
                // without its extension. All steps of one conversion on one day therefore share a
                // single file.
                string path = devFolder + @"\Logs\" + InvoiceNumber + "ServiceLog_" + DateTime.Now.Date.ToShortDateString().Replace('/', '_') + "_" + Path.GetFileNameWithoutExtension(addedfilename) + ".txt";
                Console.WriteLine("------------------" + path);
                if (!File.Exists(path)) {
                    using (StreamWriter sw = File.CreateText(path)) {
                        sw.WriteLine(DateTime.Now.ToString("dddd, dd MMMM yyyy") + " " + Message);
                    }
                }
                else {
                    using (StreamWriter sw = File.AppendText(path)) {
                        sw.WriteLine(DateTime.Now.ToString("dddd, dd MMMM yyyy") + " " + Message);
                    }
                }
            }
            catch (Exception argEx) {
                // A failed per-invoice write is only reported on the console, and the conversion
                // continues.
                Console.WriteLine(argEx.Message);
            }
        }

       

        /// <summary>
        /// getSftpConnection builds a connection description that authenticates by key. The key
        /// file is loaded from the path given in privateKeyPath through
        /// PrivateKeyAuthenticationMethods.
        /// </summary>
        public static ConnectionInfo getSftpConnection(string host, string username, int port, string privateKeyPath) {
            return new ConnectionInfo(host, port, username, PrivateKeyAuthenticationMethods(username, privateKeyPath));
        }

        /// <summary>
        /// PrivateKeyAuthenticationMethods wraps the key file loaded from the given path in a single
        /// key authentication method for the given user, and returns it as the only entry of the
        /// array ConnectionInfo expects.
        /// </summary>
        static AuthenticationMethod[] PrivateKeyAuthenticationMethods(string username, string privateKeyPath) {
            var keyFile = new PrivateKeyFile(privateKeyPath);

            var privatekeyAuthMethod = new PrivateKeyAuthenticationMethod(username, new PrivateKeyFile[] { keyFile });

            return new AuthenticationMethod[] { privatekeyAuthMethod };
        }
    }
}
