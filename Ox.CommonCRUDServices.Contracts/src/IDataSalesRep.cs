/*
 * Describes a sales representative by code, email and name, with a ToDelete flag. It combines
 * IInfosData, IValnetiaData and IAgregatIdentity.
 */
#region Namespace Directives
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region iDataSalesRep
    public interface IDataSalesRep : IInfosData, IValnetiaData, IAgregatIdentity
    {
        #region Members
        string Code { get; set; }
        string Email { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        /// <summary>
        /// A plain bool, so every record states whether it is marked for deletion.
        /// </summary>
        bool ToDelete { get; set; }
        #endregion Members
    }
    #endregion
}
