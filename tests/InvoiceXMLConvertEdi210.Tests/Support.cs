using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InvoiceXMLConvertEdi210.Tests
{
    /// <summary>The stand-in servers' folder, the sample data, and the program as it starts.</summary>
    static class Support
    {
        public const string StandIns = "/tmp/edi210-stand-ins";
        public static readonly string Dropoff = StandIns + "/sftp/SFTP_USERNAME/Dropoff";
        /// <summary>
        /// The sample's XML namespace, without which Descendants matches none of its elements by
        /// name.
        /// </summary>
        public static readonly XNamespace Ns = "http://www.cargowise.com/Schemas/Universal/2011/11";

        public static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);

        public static string Sample => Data("AccountingInvoice.xml");

        /// <summary>
        /// A GUID name gives each call its own empty folder, so checks for files in it see only
        /// that test's output.
        /// </summary>
        public static string NewFolder() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Invokes Main through the program assembly's entry point and returns its exit code.
        /// Output is assigned in finally, so it is filled even when Main throws, and the console is
        /// restored for the tests that follow.
        /// </summary>
        public static int Start(out string output, params string[] args)
        {
            var console = Console.Out;
            var written = new StringWriter();
            Console.SetOut(written);
            try
            {
                return (int)typeof(ConvertXML).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
                output = written.ToString();
            }
        }

        /// <summary>Converts the sample as changed; the EDI file's segments, or null when the conversion failed.</summary>
        public static string[] Convert(Action<XDocument> change, int controlNumber = 25)
        {
            var invoice = XDocument.Load(Sample);
            // The change edits the loaded copy, which is saved to a fresh folder, so the sample
            // file itself is never altered.
            change(invoice);
            var folder = NewFolder();
            var xml = Path.Combine(folder, "invoice.xml");
            invoice.Save(xml);
            // The invoice number RULES is fixed, and a false result gives null without reading any
            // file.
            if (!ConvertXML.SendAndConvert(xml, folder, controlNumber, "RULES")) return null;
            // Single expects exactly one file starting with EDI beside invoice.xml in the folder.
            return File.ReadAllLines(Directory.GetFiles(folder, "EDI*").Single());
        }

        /// <summary>
        /// The added star keeps a tag from matching a longer tag that starts with it, and First
        /// throws when the tag is absent.
        /// </summary>
        public static string[] Segment(string[] edi, string tag) => edi.First(s => s.StartsWith(tag + "*")).TrimEnd('~').Split('*');
    }

    /// <summary>
    /// The program's classes in an AppDomain whose config holds other settings: AppSettings can't
    /// be set at run time, and Mono does not reread a changed config file.
    /// </summary>
    public class Settings : MarshalByRefObject
    {
        /// <summary>
        /// Copies the current config into a new file with both settings replaced and starts an
        /// AppDomain on it; Single throws if either key is missing or repeated.
        /// </summary>
        public static Settings With(string environment, string smtpServerPort = "587")
        {
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (var setting in new[] { ("Environment", environment), ("SmtpServerPort", smtpServerPort) })
                config.Descendants("add").Single(a => (string)a.Attribute("key") == setting.Item1).SetAttributeValue("value", setting.Item2);
            var file = Path.Combine(Support.NewFolder(), "app.config");
            config.Save(file);
            var domain = AppDomain.CreateDomain(environment, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            // The instance lives in the new domain, and since it is a MarshalByRefObject, calls
            // reach it through a proxy and run under that domain's settings.
            return (Settings)domain.CreateInstanceAndUnwrap(typeof(Settings).Assembly.FullName, typeof(Settings).FullName);
        }

        /// <summary>Null when the mail was sent, else EmailSender's ErrorMessage.</summary>
        public string Mail(string subject, string body, string attachment)
        {
            using (var email = new EmailSender(subject, "invoices@sender.example", "billing@example.test", body))
            {
                email.AddAttachment(attachment);
                email.Send();
                // A failure whose message is null still gives an empty string, so callers can tell
                // it apart from success.
                return email.IsSuccess ? null : email.ErrorMessage ?? "";
            }
        }

        /// <summary>
        /// Runs the conversion with control number 25 under this domain's settings.
        /// </summary>
        public bool Convert(string xml, string folder, string invoice) => ConvertXML.SendAndConvert(xml, folder, 25, invoice);
    }
}
