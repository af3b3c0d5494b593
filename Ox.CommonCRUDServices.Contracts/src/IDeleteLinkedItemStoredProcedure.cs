/*
 * Names one linked item by account, product and related product IDs, all of them required ints.
 */
#region Namespace Directives
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteLinkedItemStoredProcedure
    {
        #region Members

        int AccountId { get; set; }
        int ProductId { get; set; }
        int RelatedProductId { get; set; }

        #endregion Members
    }
}
