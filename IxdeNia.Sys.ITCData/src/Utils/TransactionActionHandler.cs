/*
 * Internal callback signature that acts on an IDbTransaction.
 */
namespace IxdeNia.Sys.ITCData.Utils
{
    using System.Data;

    internal delegate void TransactionActionHandler(IDbTransaction transaction);
}
