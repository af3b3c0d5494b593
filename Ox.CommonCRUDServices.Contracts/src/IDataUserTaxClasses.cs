/*
 * Names a user tax class with an external ID, on IInfosData and IAgregatIdentity. Its members are
 * the same as those of IDataProductTaxClasses.
 */
#region Namespace Directives
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataUserTaxClasses
    public interface IDataUserTaxClasses : IInfosData, IAgregatIdentity
    {
        #region Members
        string Name { get; set; }
        string ExternalID { get; set; }
        #endregion Members
    }
    #endregion
}
