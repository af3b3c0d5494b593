/*
 * SMTP client settings entry that also carries a Name.
 */
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Network.EMail
{
    public interface IITCManagerSmtpElement : IITCManagerSmtpClient, IITCSyncClasse
    {
        string Name { get; }
    }
}
