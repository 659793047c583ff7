// Stand-in for the host program's e-mail service (Dtx.Shared.Nondb.EmailSender): the mail
// server is outside, so messages are handed to System.Net.Mail with a pickup folder, named by
// DTX_MAIL_PICKUP (default <practice folder>/Mail), where each message lands as an .eml file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace Dtx.Shared.Nondb
{
    public class EmailData
    {
        public List<string> Recipients = new List<string>();
        public List<string> Attachments = new List<string>();
        public string Subject = "Practice Advisor Report";
        public string Body = "";

        /// <summary>Adds the addresses of a list separated by commas or semicolons.</summary>
        public void AddRecipientToName(string addresses)
        {
            foreach (string address in addresses.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                Recipients.Add(address.Trim());
        }

        public void AddAttachmentFileName(string fileName)
        {
            Attachments.Add(fileName);
        }
    }

    public static class EmailSender
    {
        public static string PickupFolder
        {
            get
            {
                return Environment.GetEnvironmentVariable("DTX_MAIL_PICKUP")
                       ?? Path.Combine(Dtx.BizRules.RegFuncs.GetPelneroDbPath(), "Mail");
            }
        }

        /// <summary>Sends the message; with showErrors false a failure is not thrown.</summary>
        public static void SendEmail(EmailData data, bool showErrors)
        {
            try
            {
                Directory.CreateDirectory(PickupFolder);
                using (var message = new MailMessage { From = new MailAddress("practice.advisor@localhost"), Subject = data.Subject, Body = data.Body })
                using (var client = new SmtpClient { DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = PickupFolder })
                {
                    foreach (string recipient in data.Recipients)
                        message.To.Add(recipient);
                    foreach (string file in data.Attachments)
                        message.Attachments.Add(new Attachment(file));
                    client.Send(message);
                }
            }
            catch (Exception)
            {
                if (showErrors)
                    throw;
            }
        }
    }
}
