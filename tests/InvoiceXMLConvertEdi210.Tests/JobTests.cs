using System;
using System.IO;
using System.Linq;
using Renci.SshNet;
using Xunit;

namespace InvoiceXMLConvertEdi210.Tests
{
    /// <summary>One test for each job of the program, through its own start and classes.</summary>
    public class JobTests
    {
        [Fact]
        public void StartConvertsTheSampleSavesUploadsAndMailsIt()
        {
            var folder = Support.NewFolder();
            // Five arguments make the mail step run as well, and exit code 0 means the conversion
            // reported success.
            Assert.Equal(0, Support.Start(out var output, Support.Sample, folder, "25", "INV417", "billing@example.test"));

            var edi = Directory.GetFiles(folder).Single();
            // The uploaded copy in the dropoff, found by the local file's name, must match it byte
            // for byte.
            Assert.Equal(File.ReadAllBytes(edi), File.ReadAllBytes(Path.Combine(Support.Dropoff, Path.GetFileName(edi))));
            var segments = File.ReadAllLines(edi);
            // The tags in order: envelope and headers, stops and parties, two line items, totals,
            // then the three trailers.
            Assert.Equal("ISA GS ST B3 C3 G62 G62 R3 N1 N1 N3 N4 N1 N3 N4 N1 LX L5 L0 L1 LX L5 L0 L1 L3 SE GE IEA", string.Join(" ", segments.Select(s => s.Split('*')[0])));
            Assert.StartsWith("ISA*00*          *00*          *02*TA80           *12*8004171844     *", segments[0]);
            // Control number 25 appears as 000000025 in the interchange control field.
            Assert.EndsWith("*U*00401*000000025*0*P*^~", segments[0]);
            Assert.Equal("GS*IM*TA80*8004171844*20261201*0930*000000025*X*004010~", segments[1]);
            // ST element 2 is the control number 25 followed by 0000001, filling nine digits.
            Assert.Equal("ST*210*250000001~", segments[2]);
            Assert.Equal(new[] { "G62*35*20261120~", "G62*86*20261102~" }, segments.Skip(5).Take(2));
            // SE counts the 24 segments from ST through SE, and GE and IEA repeat the control
            // number.
            Assert.Equal(new[] { "SE*24*250000001~", "GE*1*000000025~", "IEA*1*000000025~" }, segments.Skip(25));
            Assert.Contains("Mail sent to billing@example.test", output);
        }

        /// <summary>
        /// A shipment XML must give exit 1 and no arguments exit 2, and neither run may write to
        /// the folder or add an upload.
        /// </summary>
        [Theory]
        [InlineData("Shipment.xml", 1, "is not an AccountingInvoice XML")]
        [InlineData(null, 2, "<invoice xml> <edi folder> <control number> <invoice number> [mail to]")]
        public void StartRefusesWhatItDoesNotConvert(string xml, int exitCode, string said)
        {
            var folder = Support.NewFolder();
            // Counted before the run, because every test shares the dropoff.
            int uploaded = Directory.GetFiles(Support.Dropoff).Length;
            var args = xml == null ? new string[0] : new[] { Support.Data(xml), folder, "25", "SHIP1" };

            Assert.Equal(exitCode, Support.Start(out var output, args));
            Assert.Contains(said, output);
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Equal(uploaded, Directory.GetFiles(Support.Dropoff).Length);
        }

        /// <summary>
        /// Under Production the stored mail must show X-TLS no and an empty X-Login; under
        /// Development it must show yes and the development login.
        /// </summary>
        [Theory]
        [InlineData("Production", "no", "")]
        [InlineData("Development", "yes", "dev.sender@mail.example")]
        public void EmailSenderMailsTheMessageWithItsAttachment(string environment, string tls, string login)
        {
            // A unique subject picks this test's mail out of the shared maildir.
            string subject = "Invoice " + Guid.NewGuid().ToString("N");
            Assert.Null(Settings.With(environment).Mail(subject, "<p>EDI 210 attached</p>", Support.Sample));
            // Opening the sample with FileShare.None throws if the send left the attachment's file
            // open.
            File.Open(Support.Sample, FileMode.Open, FileAccess.Read, FileShare.None).Dispose();

            var mail = Directory.GetFiles(Path.Combine(Support.StandIns, "maildir", "new")).Select(File.ReadAllText).Single(m => m.Contains("Subject: " + subject));
            Assert.Contains("<p>EDI 210 attached</p>", mail);
            Assert.Contains("filename=AccountingInvoice.xml", mail);
            Assert.Contains("X-TLS: " + tls, mail);
            Assert.Contains("X-Login: " + login, mail);
        }

        [Fact]
        public void EmailSenderReportsAServerThatDoesNotAnswer()
        {
            // No server answers on port 1, so Mail must come back with a non-empty error message
            // instead of null.
            Assert.NotEmpty(Settings.With("Production", smtpServerPort: "1").Mail("Invoice", "<p>EDI 210</p>", Support.Sample));
        }

        [Fact]
        public void ConversionWritesItsStepsToTheDailyAndThePerInvoiceLog()
        {
            // A unique invoice number names this run's per-invoice log.
            string invoice = "LOG" + Guid.NewGuid().ToString("N");
            string current = Environment.CurrentDirectory;
            // The daily log is looked for in a Logs folder relative to the current directory, so
            // the test moves to a fresh folder and restores the old one even when an assertion
            // fails.
            Environment.CurrentDirectory = Support.NewFolder();
            try
            {
                Assert.True(Settings.With("Test").Convert(Support.Sample, Support.NewFolder(), invoice));
                Assert.Single(Directory.GetFiles("Logs", "ServiceLog_*"));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }

            // The per-invoice log is read from the rooted path \Logs, not the relative Logs
            // folder, and its name begins with the invoice number.
            var log = File.ReadAllText(Directory.GetFiles(@"\Logs", invoice + "ServiceLog_*").Single());
            Assert.Contains("Start - XML File: AccountingInvoice.xml", log);
            Assert.Contains("Serialize XML Done", log);
            Assert.Contains("Uploaded", log);
        }

        [Fact]
        public void SftpConnectionLogsInWithAKeyFile()
        {
            string key = Path.Combine(Support.StandIns, "client_key");
            using (var sftp = new SftpClient(ConvertXML.getSftpConnection("localhost", "SFTP_USERNAME", 20022, key)))
            {
                sftp.Connect();
                Assert.True(sftp.Exists("/SFTP_USERNAME/Dropoff"));
            }
            // A missing key file must throw FileNotFoundException while the connection info is
            // built, before any connect.
            Assert.Throws<FileNotFoundException>(() => ConvertXML.getSftpConnection("localhost", "SFTP_USERNAME", 20022, key + ".missing"));
        }

        [Fact]
        public void InvoiceKeepsItsValuesThroughARoundTrip()
        {
            // Deserializing, serializing back and deserializing again makes a field that either
            // direction drops or renames fail one of the assertions below.
            var invoice = File.ReadAllText(Support.Sample).InvoiceDeserializeXML();
            var again = new XMLSerializer().Serialize(invoice).InvoiceDeserializeXML();

            var shipment = again.Body.UniversalTransaction.TransactionInfo.ShipmentCollection.Shipment;
            Assert.Equal("AccountingInvoice", again.Body.UniversalTransaction.TransactionInfo.DataContext.DataSourceCollection.DataSource.Type);
            Assert.Equal(new[] { "ShipToParty", "SoldToParty" }, shipment.CommercialInfo.CommercialInvoiceCollection.CommercialInvoice.OrganizationAddressCollection.OrganizationAddress.Select(a => a.AddressType));
            Assert.Equal(new[] { "1200.00", "85.50" }, shipment.JobCosting.ChargeLineCollection.ChargeLine.Select(l => l.SellLocalAmount));
            Assert.Equal("Arrival", shipment.DateCollection.Date[1].Type);
            // Truncated XML must throw InvalidOperationException instead of giving a partial
            // invoice.
            Assert.Throws<InvalidOperationException>(() => "<UniversalInterchange><Body>".InvoiceDeserializeXML());
        }
    }
}
