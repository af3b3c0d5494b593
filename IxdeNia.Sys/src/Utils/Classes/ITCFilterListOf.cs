/*
 * Option sets for text replacement and regex pattern filtering. TTypeReplace is a flags enum, so
 * tr_IgnoreCase | tf_MotEntier gives 0x0003. All equals tr_None, which is 0.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Utils.Classes
{
    [Flags]
    public enum TTypeReplace
    {
        tr_None             = 0x000,
        tr_IgnoreCase       = 0x0001,
        tf_MotEntier        = 0x0002,
        /// <summary>
        /// Every occurrence, case sensitive (same as tr_None).
        /// </summary>
        All                 = tr_None
    }
}

namespace IxdeNia.Sys.Utils
{
    public enum PatternFindRegexOption
    {
        Include = 0,
        Exclude = 1,
        IncludeAndExclude = 2
    }
}
