/*
 * Field-selection flags: MapField and MapFieldJoin use the low bits, the other two use 0x100 and
 * 0x200, and Disable is 0.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using System;

    [Flags]
    public enum GetSQLFielsdOption
    {
        Disable = 0,
        MapField = 1,
        MapFieldJoin = 2,
        AllFieldsInstanceNull = 0x100,
        NullFields = 0x200
    }
}
