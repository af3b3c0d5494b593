/*
 * Criterion contract: Where yields the condition text, Get_DBParametres builds the matching
 * parameters from a map class and driver manager, and Identif is settable.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using System;
    using System.ComponentModel;
    using System.Data;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IITCCritere : IDisposable
    {
        IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context);
        string Where();

        string Identif { get; set; }
    }
}
