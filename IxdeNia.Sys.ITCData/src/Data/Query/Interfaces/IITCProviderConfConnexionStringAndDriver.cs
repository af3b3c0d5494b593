/*
 * Connection-string configuration provider that also supplies a ready IITCDriver instance.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;

    public interface IITCProviderConfConnexionStringAndDriver : IITCProviderConfConnexionString, IITCProviderConfiguration
    {
        IITCDriver Driver { get; }
    }
}
