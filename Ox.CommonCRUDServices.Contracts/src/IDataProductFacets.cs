/*
 * Describes one product facet record on top of IValnetiaData. It pairs a required product ID with
 * an optional option type and option value.
 */
#region Namespace Directives
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductFacets
    public interface IDataProductFacets : IValnetiaData
    {
        #region Members
        int ProductID { get; set; }
        /// <summary>
        /// Both option IDs are nullable, so a facet can name a type without a value, or neither.
        /// </summary>
        Nullable<int> OptionTypeID { get; set; }
        Nullable<int> OptionValueID { get; set; }
        #endregion Members
    }
    #endregion
}
