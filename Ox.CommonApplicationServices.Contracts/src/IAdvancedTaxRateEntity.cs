/*
 * Defines a disposable tax rate entity: a double rate with names in eight languages, plus country,
 * state, zip code filter, weight, tax type and zone fields.
 */
using System;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IAdvancedTaxRateEntity : IValnetiaEntity, System.IDisposable
    {
        #region Properties

        string NameDE { get; set; }
        string NameEN { get; set; }
        string NameES { get; set; }
        string NameFR { get; set; }
        string NameIT { get; set; }
        string NameNL { get; set; }
        string NameCA { get; set; }
        string NamePT { get; set; }

        double TaxRate { get; set; }
        string CountryISOCode { get; set; }
        string State { get; set; }
        ZipCodeFilter ZipCodeFilterType { get; set; }
        string ZipCodeFilterRule { get; set; }

        /// <summary>
        /// Both bounds are nullable, so an unset bound can be told apart from a bound of 0.
        /// </summary>
        int? ZipCodeFilterMin { get; set; }
        int? ZipCodeFilterMax { get; set; }

        /// <summary>
        /// Weight is an Int16, so its values are limited to -32768 through 32767.
        /// </summary>
        Int16 Weight { get; set; }
        TaxType TaxType { get; set; }
        bool EUZone { get; set; }
        /// <summary>
        /// Nullable, unlike TaxType, so a rate may carry no zone at all.
        /// </summary>
        GeographicZone? GeographicZone { get; set; }
        string Code { get; set; }
        #endregion 
    }
}
