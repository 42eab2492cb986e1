using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;

namespace ElviRel.CLASS
{
    /// <summary>
    /// Mail through SmtpClient as App.config's system.net/mailSettings set it. A pickup folder is
    /// taken from the working folder and made when missing (Mono reads neither the delivery method
    /// from the settings nor a relative folder).
    /// </summary>
    public static class SENDMAIL
    {
        public static void SendEmail(string to, string subject, string body)
        {
            SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (SmtpClient client = new SmtpClient())
            using (MailMessage message = new MailMessage(settings.From, to, subject, body))
            {
                if (settings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = Directory.CreateDirectory(settings.SpecifiedPickupDirectory.PickupDirectoryLocation).FullName;
                }
                client.Send(message);
            }
        }
    }

    public static class SendAdminMail
    {
        public static void SendAdminEmail(string to, string subject, string body)
        {
            SENDMAIL.SendEmail(to, subject, body);
        }
    }
}
