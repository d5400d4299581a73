using System.Net;
using System.Net.Mail;

namespace TALTETRA.TimeAttendance
{
    public static class Email
    {
        /// <summary>
        /// Sends an HTML mail through the SMTP server strSmtp ("host" or "host:port"), from the address
        /// strUser (the server's login) under the name strFrom.
        /// </summary>
        public static void Sendmail(string strUser, string strPassword, string strSmtp, string strTo, string strFrom, string strSubject, string strBody)
        {
            string[] server = strSmtp.Split(':');
            using (SmtpClient client = new SmtpClient(server[0], server.Length > 1 ? int.Parse(server[1]) : 25))
            using (MailMessage mail = new MailMessage(new MailAddress(strUser, strFrom), new MailAddress(strTo)))
            {
                mail.Subject = strSubject;
                mail.Body = strBody;
                mail.IsBodyHtml = true;
                client.Credentials = new NetworkCredential(strUser, strPassword);
                client.Send(mail);
            }
        }
    }
}
