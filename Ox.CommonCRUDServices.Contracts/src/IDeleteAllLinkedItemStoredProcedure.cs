/*
 * Holds the account ID and product ID of the delete-all linked item stored procedure contract.
 * Both are required ints.
 */
#region Namespace Directives



#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteAllLinkedItemStoredProcedure
    {
        #region Members

        int AccountId { get; set; }
        int ProductId{ get; set; }

        #endregion Members
    }
}
