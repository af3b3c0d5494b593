/*
 * Creates an IITCResultSQLCommande for a request type within a driver manager.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    public interface IITCProviderSQLCommande
    {
        IITCResultSQLCommande NewCommande(ITCManagerDriver in_Context, ITCTypeRequete in_TypeRequete);
    }
}
