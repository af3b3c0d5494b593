/*
 * Combinable command-list constraint kinds; All is 3, WhereField | UpadeField.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    using System;

    [Serializable, Flags]
    public enum ConstraintsCommandListType
    {
        WhereField = 1,
        UpadeField = 2,
        All = 3
    }
}
