/*
 * Fields of a configured email entry that GetMailMessage copies; SmtpClient names the client to
 * use, and an empty name means the default.
 */
namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCManagerEmailElement
    {
        bool Enabled { get; }

        System.Net.Mail.MailAddress From { get; }

        System.Net.Mail.MailAddress ReplyTo { get; }

        System.Net.Mail.MailAddress[] Bcc { get; }

        string Subject { get; }

        string SmtpClient { get; }

        System.Net.Mail.MailAddress[] To { get; }
    }
}
