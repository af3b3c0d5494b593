/*
 * Configuration provider that also supplies a connection string.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    public interface IITCProviderConfConnexionString : IITCProviderConfiguration
    {
        string ConnectionString { get; }
    }
}
