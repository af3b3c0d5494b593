/*
 * Holds the required account ID and product ID for the delete-all up-sell stored procedure
 * contract.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteAllUpSellItemStoredProcedure
    {
        #region Members

        int AccountId { get; set; }
        int ProductId { get; set; }

        #endregion Members
    }
}
