/*
 * Describes a tax rule: a name, a priority and an external ID. It also holds include and exclude
 * lists for user tax classes, product tax classes and tax rates.
 */
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#region Namespace Directives

#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaxRules
    public interface IDataTaxRules : IInfosData, IAgregatIdentity
    {
        #region Members
        string Name { get; set; }
        /// <summary>
        /// Each list is a single string, so the items and separator are decided by whatever writes
        /// it.
        /// </summary>
        string UserTaxClasses { get; set; }
        string UserTaxClassesToExclude { get; set; }
        string ProductTaxClasses { get; set; }
        string ProductTaxClassesToExclude { get; set; }
        string TaxRates { get; set; }
        string TaxRatesToExclude { get; set; }
        /// <summary>
        /// An Int16 priority fits in -32,768 to 32,767.
        /// </summary>
        Int16 Priority { get; set; }
        string ExternalID { get; set; }
        #endregion Members
    }
    #endregion
}
