using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.Network.EMail
{
    /// <summary>
    /// Message templates of the section, keyed by their Name.
    /// </summary>
    public interface IITCEMailElementCollection : IITCConfigurationElementCollection<IITCEMailElement>
    {
    }
}
