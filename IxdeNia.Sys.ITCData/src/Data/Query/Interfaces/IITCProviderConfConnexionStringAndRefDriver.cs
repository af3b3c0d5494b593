/*
 * Connection-string provider that names its driver instead of supplying it.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    public interface IITCProviderConfConnexionStringAndRefDriver : IITCProviderConfConnexionString, IITCProviderConfiguration
    {
        string NameDriver { get; }
    }
}
