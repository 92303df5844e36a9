/*
 * Builds and sends one HTML email through one of two transports chosen by the Environment app
 * setting: a COM CDO message when the setting reads Production, or a System.Net.Mail message with
 * an SmtpClient when it reads Development. The constructor prepares the chosen transport,
 * AddAttachment adds files to it, and Send delivers it. Send records the outcome in IsSuccess and
 * ErrorMessage instead of throwing. Both branches compare the setting exactly, so any other value
 * leaves every transport null and the later calls do nothing. Dispose releases whichever transport
 * was built.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;


namespace InvoiceXMLConvertEdi210
{
    public class EmailSender : IDisposable
    {
        /// <summary>
        /// Read from configuration on every access rather than stored, so the constructor,
        /// AddAttachment and Send each look it up again.
        /// </summary>
        public string Environment => ConfigurationManager.AppSettings["Environment"];
        public CDO.Message smtp { get; set; }

        public string ErrorMessage { get; set; }
      
        public bool IsSuccess { get; set; }

        public MailMessage mailMessage { get; set; }

        public SmtpClient smtpClient { get; set; }

        public EmailSender(string subject, string from, string to, string message)
        {

            if(Environment == "Production")
            {
                smtp = new CDO.Message();
                CDO.Configuration configuration = new CDO.Configuration();
                ADODB.Fields fields = configuration.Fields;
                // Send method, server and port come straight from app settings as text values.
                fields["http://schemas.microsoft.com/cdo/configuration/sendusing"].Value = ConfigurationManager.AppSettings["SendUsing"];
                fields["http://schemas.microsoft.com/cdo/configuration/smtpserver"].Value = ConfigurationManager.AppSettings["SmtpServer"];
                fields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"].Value = ConfigurationManager.AppSettings["SmtpServerPort"];

                // Commits the pending field values to the configuration before it is attached to
                // the message.
                fields.Update();

                smtp.Configuration = configuration;
                smtp.Subject = subject;
                smtp.From = from;
                smtp.To = to;
                smtp.HTMLBody = message;
            }
            
            if(Environment == "Development")
            {
                // The sender address is fixed here, so the from argument only takes effect in the
                // Production branch. Port 587 and SSL are also fixed, while the host and password
                // come from configuration.
                mailMessage = new MailMessage{From = new MailAddress("dev.sender@mail.example")};
                mailMessage.To.Add(to);
                mailMessage.Subject = subject;
                mailMessage.Body = message;
                mailMessage.IsBodyHtml = true;

                smtpClient = new SmtpClient(ConfigurationManager.AppSettings["SmtpServer"]);
                smtpClient.Port = 587;
                smtpClient.Credentials = new NetworkCredential("dev.sender@mail.example", ConfigurationManager.AppSettings["SmtpPassword"]);
                smtpClient.EnableSsl = true;
            }           
        }

        public void AddAttachment(string filepath)
        {
            if(Environment == "Production")
            {
                // The two null arguments leave the user name and password for fetching the
                // attachment unset.
                smtp.AddAttachment(filepath, null, null);
            }
            
            if(Environment == "Development")
            {
                var attachment = new Attachment(filepath);

                // Copies the file's creation, write and access times into the attachment's
                // Content-Disposition header fields.
                var disposition = attachment.ContentDisposition;

                disposition.CreationDate = File.GetCreationTime(filepath);
                disposition.ModificationDate = File.GetLastWriteTime(filepath);
                disposition.ReadDate = File.GetLastAccessTime(filepath);

                mailMessage.Attachments.Add(attachment);
            }           
        }

        public void Send()
        {
            if(Environment == "Production")
            {
                // Exceptions are caught and only their message is kept, so callers must read
                // IsSuccess after Send. If no branch runs, IsSuccess keeps its default of false.
                try
                {
                    smtp.Send();
                    IsSuccess = true;
                }
                catch (Exception ex)
                {
                    ErrorMessage = ex.Message;
                    IsSuccess = false;
                }
            }
            
            if(Environment == "Development")
            {
                try
                {
                    smtpClient.Send(mailMessage);
                    IsSuccess = true;
                }
                catch (Exception ex)
                {
                    ErrorMessage = ex.Message;
                    IsSuccess = false;
                }
            }
            
        }

        public void Dispose()
        {
            // Attachments are disposed before the message that holds them. Each step tolerates a
            // transport that was never created.
            mailMessage?.Attachments.Dispose();
            mailMessage?.Dispose();
            smtpClient?.Dispose();
            // Releases the COM wrapper for the CDO message fully, not by one reference count.
            if (smtp != null && Marshal.IsComObject(smtp)) Marshal.FinalReleaseComObject(smtp);
        }
    }

}
