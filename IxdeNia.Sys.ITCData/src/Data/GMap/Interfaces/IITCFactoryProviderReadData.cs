/*
 * Factory creating an IITCProviderReadData for a given map class.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Classes;

    public interface IITCFactoryProviderReadData
    {
        IITCProviderReadData NewProvider(ITCMapClasse in_MapClasse);
    }
}
