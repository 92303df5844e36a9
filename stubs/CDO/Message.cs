// Stand-in for the CDO COM library (absent here): Send() mails through System.Net.Mail to the
// smtpserver and smtpserverport of the configuration's fields (CDO's "send using port").
using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace CDO
{
    public class Configuration
    {
        public ADODB.Fields Fields { get; } = new ADODB.Fields();
    }

    public class Message
    {
        const string Schema = "http://schemas.microsoft.com/cdo/configuration/";
        readonly List<string> attachments = new List<string>();

        public Configuration Configuration { get; set; } = new Configuration();
        public string Subject { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string HTMLBody { get; set; }

        public void AddAttachment(string url, string userName, string password)
        {
            attachments.Add(url);
        }

        /// <summary>Throws when the server does not take the message.</summary>
        public void Send()
        {
            var fields = Configuration.Fields;
            using (var mail = new MailMessage(From, To, Subject, HTMLBody) { IsBodyHtml = true })
            using (mail.Attachments)
            using (var client = new SmtpClient(Convert.ToString(fields[Schema + "smtpserver"].Value), Convert.ToInt32(fields[Schema + "smtpserverport"].Value))) {
                foreach (var path in attachments) mail.Attachments.Add(new Attachment(path));
                client.Send(mail);
            }
        }
    }
}
