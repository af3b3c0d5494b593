namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{

    /// <summary>
    /// Define whether the StoredProcedure is connected to a map class
    /// </summary>
    public enum MapStoredProcedureConnection
    {
        /// <summary>
        /// StoredProcedure not connected to a map class
        /// </summary>
        MapClass,
        /// <summary>
        /// StoredProcedure connected to a map class
        /// </summary>
        MapStoredProcedure,
        ConnectionDefault
    }
}
