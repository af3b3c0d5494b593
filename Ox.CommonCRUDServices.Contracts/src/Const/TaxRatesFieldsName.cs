/*
 * String constants naming the fields of tax rate entries, each value identical to its member name.
 * The set covers a base name with per-language variants, the country and state a rate applies to,
 * a zip code filter group, the rate itself with its weight and type, and external identifiers.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class TaxRatesFieldsName 
    { 
        public const string Name = "Name";

        /// <summary>
        /// TaxNameL0 to TaxNameL7 run as a numbered series of eight keys, while the Name_XX
        /// constants below carry language codes in their suffix instead, so the two series are
        /// separate keys.
        /// </summary>
        public const string TaxNameL0 = "TaxNameL0";

        public const string TaxNameL1 = "TaxNameL1";

        public const string TaxNameL2 = "TaxNameL2";

        public const string TaxNameL3 = "TaxNameL3";

        public const string TaxNameL4 = "TaxNameL4";

        public const string TaxNameL5 = "TaxNameL5";

        public const string TaxNameL6 = "TaxNameL6";

        public const string TaxNameL7 = "TaxNameL7";

        public const string Name_FR = "Name_FR";

        public const string Name_EN = "Name_EN";

        public const string Name_ES = "Name_ES";

        public const string Name_DE = "Name_DE";

        public const string Name_IT = "Name_IT";

        public const string Name_NL = "Name_NL";

        public const string Name_CA = "Name_CA";

        public const string Name_PT = "Name_PT";

        public const string CountryID = "CountryID";

        public const string StateID = "StateID";

        public const string CountryISOCode = "CountryISOCode";

        public const string State = "State";

        public const string ZipCodeFilterType = "ZipCodeFilterType";

        public const string ZipCodeIsRange = "ZipCodeIsRange";

        public const string ZipCodeFilterRule = "ZipCodeFilterRule";

        public const string ZipCodeFilterMin = "ZipCodeFilterMin";

        public const string ZipCodeFilterMax = "ZipCodeFilterMax";

        public const string TaxRate = "TaxRate";

        public const string Weight = "Weight";

        public const string TaxType = "TaxType";

        public const string TaxTypeName = "TaxTypeName";

        public const string GeographicZone = "GeographicZone";

        public const string ExternalID = "ExternalID";

        /// <summary>
        /// ExternalID1 and ExternalID2 are keys of their own, not aliases of ExternalID.
        /// </summary>
        public const string ExternalID1 = "ExternalID1";

        public const string ExternalID2 = "ExternalID2";
    } 
} 
