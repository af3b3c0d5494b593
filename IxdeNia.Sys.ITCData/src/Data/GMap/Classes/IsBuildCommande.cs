/*
 * Internal predicate signature returning a bool for a TypeCascade mode.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    using IxdeNia.Sys.ITCData.Data.Classes;

    internal delegate bool IsBuildCommande(TypeCascade ModeCascade);
}
