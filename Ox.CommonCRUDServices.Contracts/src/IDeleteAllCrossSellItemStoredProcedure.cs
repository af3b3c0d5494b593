/*
 * Holds the two required int parameters, account ID and product ID, of the delete-all cross-sell
 * stored procedure contract.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteAllCrossSellItemStoredProcedure
    {
        #region Members

        int AccountId { get; set; }
        int ProductId { get; set; }

        #endregion Members
    }
}
