/*
 * Declares the settable inputs of a tax-rate update: a double rate, account and location IDs,
 * zip-code filter values, eight names and a code, plus a settable ReturnValue.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public interface IUpdateTaxRatesStoredProcedure
    {
        double FTaxRate { get; set; }

        int NAccountsID { get; set; }

        int? NCountryID { get; set; }

        int? NStateID { get; set; }

        int? NTaxRateID { get; set; }

        /// <summary>
        /// Both zip-code bounds are nullable, while NZipCodeFilterType is not; nothing here
        /// requires the minimum to be at most the maximum.
        /// </summary>
        int? NZipCodeFilterMax { get; set; }

        int? NZipCodeFilterMin { get; set; }

        int NZipCodeFilterType { get; set; }

        int ReturnValue { get; set; }

        /// <summary>
        /// StrNameL0 to StrNameL7 give eight name strings, one for each suffix from 0 to 7.
        /// </summary>
        string StrNameL0 { get; set; }

        string StrNameL1 { get; set; }

        string StrNameL2 { get; set; }

        string StrNameL3 { get; set; }

        string StrNameL4 { get; set; }

        string StrNameL5 { get; set; }

        string StrNameL6 { get; set; }

        string StrNameL7 { get; set; }

        string StrZipCodeFilterRule { get; set; }

        byte nTaxType { get; set; }

        string StrCode { get; set; }
    }
}
