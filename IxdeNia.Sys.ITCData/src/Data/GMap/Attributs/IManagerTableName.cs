namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using System;

    /// <summary>
    /// [NOT USED] MapClass manager interface to generate the table name
    /// </summary>
    [Obsolete("A ne pas utiliser", true)]
    public interface IManagerTableName
    {
        /// <summary>
        /// Obsolete with error set to true, so any call fails to compile.
        /// </summary>
        string GetTableName(ITCMapClasse in_MapClasse, object in_InstanceOM, ITCManagerDriver Context);
    }
}
