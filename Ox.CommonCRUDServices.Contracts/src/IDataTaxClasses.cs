/*
 * Names a tax class and records its class type, on IInfosData and IAgregatIdentity.
 */
#region Namespace Directives
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.CommonCRUDServices.Contracts.Types;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaxClasses
    public interface IDataTaxClasses : IInfosData, IAgregatIdentity
    {
        #region Members
        /// <summary>
        /// A nullable byte. IDeleteTaxClassesStoredProcedure takes NClassType as a non-null byte,
        /// so check for null before copying this value there.
        /// </summary>
        byte? ClassType { get; set; }
        string ClassName { get; set; }
        #endregion Members
    }
    #endregion
}
