/*
 * Login data for SMTP: user name, password and host-aware credentials.
 */
using System.Net;

namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCSmtpClientCredentials
    {
        string Password { get; }

        string UserName { get; }

        ICredentialsByHost Credentials { get; }
    }
}
