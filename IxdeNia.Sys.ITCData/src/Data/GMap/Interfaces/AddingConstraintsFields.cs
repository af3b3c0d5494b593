/*
 * Key kinds to add as constraints; All is 3, covering both flags.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using System;

    [Flags]
    public enum AddingConstraintsFields
    {
        None = 0,
        PrimaryKey = 1,
        SegmentedKey = 2,
        All = 3
    }
}
