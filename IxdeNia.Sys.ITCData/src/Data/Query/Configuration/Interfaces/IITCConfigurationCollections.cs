namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    using IxdeNia.Sys.Utils.Classes.Configuration;

    /// <summary>
    /// Connection entries of the "Connexions" section, keyed by Name.
    /// </summary>
    public interface IITCConnexionRefDriverCollection : IITCConfigurationElementCollection<IITCConnexionRefDriver>, System.Collections.ICollection
    {
    }

    /// <summary>
    /// Query managers of the query environment, keyed by name.
    /// </summary>
    public interface IITCInfosManagerConfigQueryCollection : IITCConfigurationElementCollection<IITCInfosManagerConfigQuery>, System.Collections.ICollection
    {
    }

    /// <summary>
    /// Connectors of the query environment, keyed by name.
    /// </summary>
    public interface IITCInfosConnecteurManagerQueryCollection : IITCConfigurationElementCollection<IITCInfosConnecteurManagerQuery>, System.Collections.ICollection
    {
    }
}
