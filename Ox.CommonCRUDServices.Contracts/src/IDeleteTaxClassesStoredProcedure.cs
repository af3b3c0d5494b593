/*
 * Holds the account, class type and optional tax class ID for deleting tax classes, with a
 * settable int ReturnValue.
 */
#region Namespace Directives
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDeleteTaxClassesStoredProcedure
    {
        #region Members

        int NAccountsId { get; set; }
        byte NClassType { get; set; }
        /// <summary>
        /// The only nullable parameter, so a call can leave it unset.
        /// </summary>
        int? NTaxClassID { get; set; }
        int ReturnValue { get; set; }

        #endregion Members
    }
}
