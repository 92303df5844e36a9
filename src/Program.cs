/*
 * Runs the converter from the command line. Fewer than four arguments exits with 2, and an input
 * that is not an AccountingInvoice XML exits with 1. Otherwise the file is converted and sent,
 * with the third argument as the control number. A fifth argument names an address that is mailed
 * the outcome, with the source XML attached.
 */
using System;
using InvoiceXMLConvertEdi210.Extension;

namespace InvoiceXMLConvertEdi210
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine("InvoiceXMLConvertEdi210.exe <invoice xml> <edi folder> <control number> <invoice number> [mail to]");
                return 2;
            }

            if (EDIConverterExtension.CheckXMLType(args[0]) != XMLType.AccountingInvoice)
            {
                Console.WriteLine(args[0] + " is not an AccountingInvoice XML: not converted");
                return 1;
            }

            // Convert.ToInt32 throws on a control number that is not an integer, and nothing here
            // catches it.
            bool sent = ConvertXML.SendAndConvert(args[0], args[1], Convert.ToInt32(args[2]), args[3]);

            if (args.Length > 4)
            {
                string result = sent ? "sent" : "not sent";
                using (var email = new EmailSender("Invoice " + args[3] + " EDI 210 " + result, "invoices@sender.example", args[4], "<p>The EDI 210 of invoice " + args[3] + " was " + result + ".</p>"))
                {
                    email.AddAttachment(args[0]);
                    email.Send();
                    Console.WriteLine(email.IsSuccess ? "Mail sent to " + args[4] : "Mail not sent: " + email.ErrorMessage);
                }
            }

            // Only the conversion decides the exit code: a failed mail is reported on the console,
            // yet the run can still return 0.
            return sent ? 0 : 1;
        }
    }
}
