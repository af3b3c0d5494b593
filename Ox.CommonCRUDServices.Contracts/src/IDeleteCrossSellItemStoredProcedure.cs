/*
 * Adds a related product ID to the account and product IDs, so one cross-sell pair is named by
 * three required ints.
 */
#region Namespace Directives
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteCrossSellItemStoredProcedure
    {
        #region Members

        int AccountId { get; set; }
        int ProductId { get; set; }
        int RelatedProductId { get; set; }

        #endregion Members
    }
}
