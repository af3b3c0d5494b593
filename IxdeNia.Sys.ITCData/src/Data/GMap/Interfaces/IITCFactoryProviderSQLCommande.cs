/*
 * Factory creating an IITCProviderSQLCommande for a given map class.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Classes;

    public interface IITCFactoryProviderSQLCommande
    {
        IITCProviderSQLCommande NewProviderSQLCommande(ITCMapClasse in_MapClasse);
    }
}
