/*
 * Holds the action, product and account parameters of the product delete procedure, plus
 * RaiseError and Processed as settable ints.
 */
#region Namespace Directives

#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteProductStoredProcedure
    {
        #region Members

        int nAction { get; set; }
        int nProductID { get; set; }
        int nAccountID { get; set; }
        int RaiseError { get; set; }
        int Processed { get; set; }

        #endregion Members
    }
}
