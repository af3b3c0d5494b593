using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.Network.EMail
{
    /// <summary>
    /// Named SMTP entries of the section, keyed by their Name.
    /// </summary>
    public interface IITCManagerSmtpElementollection : IITCConfigurationElementCollection<IITCManagerSmtpElement>
    {
    }
}
