/*
 * Transaction outcome; ta_Rollback is 0 and therefore the default.
 */
namespace IxdeNia.Sys.ITCData.Utils.Classes
{
    public enum ITCTypeTransactionAction
    {
        ta_Rollback,
        ta_Commit
    }
}
