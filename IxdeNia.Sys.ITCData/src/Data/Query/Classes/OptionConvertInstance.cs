namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    using System;

    /// <summary>
    /// List the members witch are converting
    /// </summary>
    [Flags]
    public enum OptionConvertInstance
    {
        /// <summary>
        /// All is 15 and so also sets bit 8, which no member names.
        /// </summary>
        PK = 1,
        MapChamp = 2,
        MapJoin = 4,
        All = 15
    }
}
