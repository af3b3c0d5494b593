/*
 * Isolation levels numbered 0 to 9 in order; ti_Default is 0, so unset values read as ti_Default.
 */
namespace IxdeNia.Sys.ITCData.Utils.Classes
{
    public enum TransactionIsolation
    {
        ti_Default,
        ti_Chaos,
        ti_ReadCommitted,
        ti_ReadUncommitted,
        ti_RepeatableRead,
        ti_Serializable,
        ti_Unspecified,
        ti_None,
        ti_Snapshot,
        MyAccessMode
    }
}
