/*
 * Configuration section exposing the collection of named connection references to drivers.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces
{
    public interface IITCConfigurationConnexions
    {
        IITCConnexionRefDriverCollection Connexions { get; }
    }
}
