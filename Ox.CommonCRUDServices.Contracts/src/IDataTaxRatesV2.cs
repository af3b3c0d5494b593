/*
 * Describes a tax rate by geographic zone, country ISO code and state text rather than numeric
 * IDs. It also holds a name, the rate, a zip-code filter, a tax type with its name, and three
 * external IDs.
 */
#region Namespace Directives

using System;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts.Types;
using Ox.Sys.OxServices.Data;

#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaxRatesV2
    public interface IDataTaxRatesV2 : IInfosData, IAgregatIdentity
    {
        Int16 GeographicZone { get; set; }
        String CountryISOCode { get; set; }
        String Name { get; set; }
        String State { get; set; }
        double TaxRate { get; set; }
        Nullable<int> ZipCodeFilterMax { get; set; }
        /// <summary>
        /// Min and max are nullable, so a filter without numeric bounds leaves them null.
        /// </summary>
        Nullable<int> ZipCodeFilterMin { get; set; }
        String ZipCodeFilterRule { get; set; }
        bool ZipCodeIsRange { get; set; }
        /// <summary>
        /// The tax type is stored both as a byte here and as text in TaxTypeName, and nothing keeps
        /// the two in agreement.
        /// </summary>
        byte TaxType { get; set; }
        string TaxTypeName { get; set; }
        string ExternalID { get; set; }
        String ExternalID1 { get; set; }
        String ExternalID2 { get; set; }
    }
    #endregion
}
