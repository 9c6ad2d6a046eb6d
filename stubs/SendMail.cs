// Stand-in for the in-house SendMail library: sends through System.Net.Mail.SmtpClient with the
// host or pickup folder of <system.net><mailSettings> in Web.config (Mono's SmtpClient does not
// read that section itself).
using System;
using System.Configuration;
using System.Net.Configuration;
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
                    SmtpSection settings = ConfigurationManager.GetSection("system.net/mailSettings/smtp") as SmtpSection;
                    if (settings != null && settings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                    }
                    else if (settings != null)
                    {
                        client.Host = settings.Network.Host;
                        client.Port = settings.Network.Port;
                    }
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
