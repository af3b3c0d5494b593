/*
 * Holds optional product properties, a single nullable layout type, on top of IInfosData and
 * IAgregatIdentity.
 */
#region Namespace Directives
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductOptProperties
    public interface IDataProductOptProperties : IInfosData, IAgregatIdentity
    {
        #region Members
        Nullable<int> LayoutType { get; set; }
        #endregion Members
    }
    #endregion
}
