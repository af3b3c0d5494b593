/*
 * Defines the per-account settings of the connector: the ERP SQL Server connection (server name,
 * login, password, authentication type and database), the company number, a scheduler switch, a
 * default language, and for each language an item flag with a tax country code.
 */
using Ox.CRUDServices.Contracts;

namespace Ox.SageMuranoConnector.Data.Interfaces
{
    /// <summary>
    /// Settings of the connector (ERP database access, languages and tax countries), one row per
    /// account.
    /// </summary>
    /// <remarks>Can be coerced to <see cref="DataSageMuranoSettings"/>.</remarks>
    public interface IDataSageMuranoSettings : IValnetiaData
    {
        /// <summary>
        /// The Items flags and the Tax...CountryISOCode strings come in pairs sharing a suffix (PT,
        /// CA, NL, DE, IT, ES, EN, FR).
        /// </summary>
        bool ItemsPT { get; set; }
        string TaxPTCountryISOCode { get; set; }
        string DefaultLanguageISOCode { get; set; }
        bool ItemsCA { get; set; }
        bool ItemsNL { get; set; }
        bool ItemsDE { get; set; }
        bool ItemsIT { get; set; }
        bool ItemsES { get; set; }
        bool ItemsEN { get; set; }
        bool ItemsFR { get; set; }
        string TaxNLCountryISOCode { get; set; }
        string TaxDECountryISOCode { get; set; }
        string TaxITCountryISOCode { get; set; }
        string TaxESCountryISOCode { get; set; }
        string TaxENCountryISOCode { get; set; }
        string TaxFRCountryISOCode { get; set; }
        short CompanyNo { get; set; }
        bool ActiveScheduler { get; set; }
        string SQLPassword { get; set; }
        string SQLDatabase { get; set; }
        string SQLLogin { get; set; }
        short SQLAuthType { get; set; }
        string SQLServerName { get; set; }
        string TaxCACountryISOCode { get; set; }
    }
}
