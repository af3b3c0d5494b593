/*
 * Signature that builds a where-clause string from a map class, a request, a primary key and a
 * driver manager.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal delegate string MapBuildWhere(ITCMapClasse mapClasse, ITCAbstractRequete commande, ITCPrimaryKey pk, ITCManagerDriver managerDriver);
}
