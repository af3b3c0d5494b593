/*
 * Settings of one SMTP server plus the ready SmtpClient; ControlerSmtpClient rejects resolved
 * entries whose Client is null.
 */
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCManagerSmtpClient : IITCSyncClasse
    {
        string Host { get; }

        int Port { get; }

        bool IsPersistant { get; }

        bool UseDefaultCredentials { get; }

        IITCSmtpClientCredentials Credentials { get; }

        System.Net.Mail.SmtpClient Client { get; }
    }
}
