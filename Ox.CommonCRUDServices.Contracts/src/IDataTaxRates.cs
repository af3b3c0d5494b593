/*
 * Describes a tax rate with a name in each of eight languages, a country and state, a zip-code
 * filter, the rate itself, a weight and a tax type.
 */
#region Namespace Directives
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataTaxRates
    public interface IDataTaxRates : IInfosData, IAgregatIdentity
    {
        #region Members
        /// <summary>
        /// There is one property per language suffix, so adding a language means adding a member
        /// here and in every implementer.
        /// </summary>
        String Name_FR { get; set; }
        String Name_EN { get; set; }
        String Name_ES { get; set; }
        String Name_DE { get; set; }
        String Name_IT { get; set; }
        String Name_NL { get; set; }
        String Name_CA { get; set; }
        String Name_PT { get; set; }
        Nullable<Int32> CountryID { get; set; }
        Nullable<Int32> StateID { get; set; }
        /// <summary>
        /// The filter has a type byte, a rule string and optional numeric min and max, and the
        /// interface does not say which of these apply for which type.
        /// </summary>
        byte ZipCodeFilterType { get; set; }
        String ZipCodeFilterRule { get; set; }
        Nullable<Int32> ZipCodeFilterMin { get; set; }
        Nullable<Int32> ZipCodeFilterMax { get; set; }
        /// <summary>
        /// Non-nullable, so every record carries a rate. This differs from IDataTaxRate.Value,
        /// which can be null.
        /// </summary>
        double TaxRate { get; set; }
        Int16 Weight { get; set; }
        byte TaxType { get; set; }
        #endregion Members
    }
    #endregion
}
