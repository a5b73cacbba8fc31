/*
 * Sends one plain-text email over SMTP on port 587 with TLS, logging in as the fixed sender with a
 * password read from the SP section's MAILPWD key of an INI settings file. The outcome comes back
 * as a string instead of being thrown.
 */
using System.Net;
using System.Net.Mail;
using System.Web;
namespace POS
{
    public class SendAdminMail
    {
        #region To Address
        public string receivemailid;
        #endregion

        #region Subject
        public string subject;
        #endregion

        #region Body
        public string body;
        #endregion

        #region Send Email Method
        public static string SendAdminEmail(string receivemailid, string subject, string body)
        {

            
                // Built outside the try, so an empty or malformed recipient address throws to the
                // caller instead of coming back as text.
                MailMessage message = new MailMessage("notifications@mailer.example", receivemailid, subject, body);
                message.IsBodyHtml = false;
                NetworkCredential NetWorkCredentials = new NetworkCredential("notifications@mailer.example", new CLASS.IniFile(@"C:\ZENTETRA\SETTING.ini").IniReadValue("SP", "MAILPWD")); //the sender's password is the MAILPWD setting
                SmtpClient smtpClient = new SmtpClient("smtp.gmail.com", 587);
                smtpClient.EnableSsl = true; ;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = NetWorkCredentials;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                try
                {
                    smtpClient.Send(message);
                     // Callers telling success from failure must match this exact casing, which
                     // differs from SendMail's.
                     return "Mail Send";
                }
                catch (SmtpException se)
                {
                    // Only SMTP failures are turned into text; the full exception text, including
                    // its stack trace, is returned.
                    return se.ToString();
                }
            


        }
        #endregion
    }
}
