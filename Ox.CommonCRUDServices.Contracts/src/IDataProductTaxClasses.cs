/*
 * Names a product tax class with an external ID, on IInfosData and IAgregatIdentity. Its members
 * are the same as those of IDataUserTaxClasses.
 */
#region Namespace Directives
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductTaxClasses
    public interface IDataProductTaxClasses : IInfosData, IAgregatIdentity
    {
        #region Members
        string Name { get; set; }
        string ExternalID { get; set; }

        #endregion Members
    }
    #endregion
}
