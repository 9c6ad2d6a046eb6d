// Stand-in for the in-house SendMail library: sends through System.Net.Mail.SmtpClient, which
// takes its host or pickup folder from <system.net><mailSettings> in Web.config.
using System;
using System.Net.Mail;

namespace SendMail
{
    public class SendMail
    {
        public string MailDetails(string to, string from, string cc, string bcc, string subject, string body, Attachment attachment)
        {
            try
            {
                using (MailMessage message = new MailMessage(from, to, subject, body))
                using (SmtpClient client = new SmtpClient())
                {
                    message.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(cc)) message.CC.Add(cc);
                    if (!string.IsNullOrEmpty(bcc)) message.Bcc.Add(bcc);
                    if (attachment != null) message.Attachments.Add(attachment);
                    client.Send(message);
                }
                return "Success";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
