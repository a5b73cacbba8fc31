/*
 * Sends a plain-text email from a fixed sender through an authenticated SMTP connection on port
 * 587 with TLS, reading the login password from the MAILPWD setting on each call.
 */
using System.Net.Mail;
using System.Net;
using System.Web;

namespace POS
{
 public class SendMail
    {
        public static string SendEmail(string receivemailid, string subject, string body)
        {
               // Constructed before the try block, so address format errors propagate as
               // exceptions rather than returned text.
               MailMessage message = new MailMessage("notifications@mailer.example", receivemailid, subject, body);
            message.IsBodyHtml = false;
            NetworkCredential NetWorkCredentials = new NetworkCredential("notifications@mailer.example", new CLASS.IniFile(@"C:\ZENTETRA\SETTING.ini").IniReadValue("SP", "MAILPWD")); //the sender's password is the MAILPWD setting
            SmtpClient smtpClient = new SmtpClient("smtp.gmail.com", 587);
            smtpClient.EnableSsl = true;;
            smtpClient.UseDefaultCredentials = false;
            smtpClient.Credentials = NetWorkCredentials;
            smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                       
            try
            {
                smtpClient.Send(message);                
                // Lower-case success text, unlike the "Mail Send" returned by SendAdminMail.
                return "mail send";
            }
            catch (SmtpException se)
            {
                return se.ToString();
            }

        }
    }
}
