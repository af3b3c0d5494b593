/*
 * Generic factory signature producing a T from a map class and a driver manager.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal delegate T BuildCommande<T>(ITCMapClasse mapClasse, ITCManagerDriver ManagerDriver);
}
