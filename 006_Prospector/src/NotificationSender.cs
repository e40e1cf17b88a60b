using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

// Sends the program's e-mails (new listing alerts, the test mail, messages to the maker) over SMTP.
internal static class NotificationSender
{
    internal static bool Send(Form parent, string host, string from, string to, int port, bool secure, bool authRequired,
        string login, string password, string subject, string body, bool html)
    {
        return Send(parent, host, from, to, port, secure, authRequired, login, password, subject, body, html, null);
    }
    internal static bool SendEmailAlert(Form parent, string host, string from, string to, int port, bool secure, bool authRequired,
        string login, string password, string subject, string body, bool html)
    {
        return Send(parent, host, from, to, port, secure, authRequired, login, password, subject, body, html);
    }
    // the same, with a file attached when it exists
    internal static bool Send(Form parent, string host, string from, string to, int port, bool secure, bool authRequired,
        string login, string password, string subject, string body, bool html, string attachment)
    {
        try
        {
            using (MailMessage msg = new MailMessage(from, to, subject, body))
            using (SmtpClient smtp = new SmtpClient(host, port))
            {
                msg.IsBodyHtml = html;
                if (attachment != null && System.IO.File.Exists(attachment)) msg.Attachments.Add(new Attachment(attachment));
                smtp.EnableSsl = secure;
                if (authRequired) smtp.Credentials = new NetworkCredential(login, password);
                smtp.Send(msg);
            }
            return true;
        }
        catch (Exception e)
        {
            Logger.LogError("Mail to " + to + " failed: " + e.Message);
            if (parent != null) MessageBox.Show(parent, e.Message, "E-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
