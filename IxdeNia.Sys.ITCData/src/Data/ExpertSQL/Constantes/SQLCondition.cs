/*
 * Numbered SQL comparison conditions starting at 1, so default(SQLCondition), which is 0, matches
 * no named member.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes
{
    using System;

    [Serializable]
    public enum SQLCondition
    {
        NOTIN = 1,
        IN = 2,
        GREATER = 3,
        EQUAL = 4,
        LESS = 5,
        LESSOREQUAL = 6,
        GREATEROREQUAL = 7,
        DIFF = 8,
        LIKE = 9,
        BETWEEN = 10,
        NOTBETWEEN = 11,
    }
}
