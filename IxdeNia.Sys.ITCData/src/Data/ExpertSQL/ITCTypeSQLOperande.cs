/*
 * Obsolete operand list, implicitly numbered 0 through 6; using it gives warnings, not errors.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    using System;

    [Obsolete]
    public enum ITCTypeSQLOperande
    {
        AND,
        OR,
        SUP,
        INF,
        EQUAL,
        GEQUAL,
        LEQUAL
    }
}
