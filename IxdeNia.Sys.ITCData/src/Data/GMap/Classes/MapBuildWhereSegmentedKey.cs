/*
 * Like MapBuildWhere, but the where-clause string is built from one segmented-key mapped field
 * instead of a primary key.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal delegate string MapBuildWhereSegmentedKey(ITCMapClasse mapClasse, ITCAbstractRequete commande, IITCMapChamp segmentedKey, ITCManagerDriver managerDriver);
}
