using IxdeNia.Sys.Utils;

namespace Ox.InternalConstants.DataPlug
{
    /// <summary>
    /// Country tests take ISO codes as plain strings. Only the Canary Islands, Ceuta and Melilla
    /// and local-sale tests ignore case.
    /// </summary>
    internal static class CountryRules
    {
        /// <summary>
        ///   <para>Gets whether the given ISO Code country is considered out of the European Union.</para>
        /// </summary>
        /// <returns>True if the ISO Code country is considered out of the European Union. False otherwise.</returns>
        /// <remarks><para>Return false if the given country code is one of the members of the European Union or Monaco.</para>
        /// <para>Return true if the given country code is any other country code.</para></remarks>
        public static bool IsCountryOutsideEU(string countryISOCode)
        {
            // Any code not listed, including null, empty or lowercase, counts as outside the EU.
            // For example "fr" returns true while "FR" returns false.
            bool Result = true;
            switch (countryISOCode)
            {
                case "AT":
                case "BE":
                case "BG":
                case "CY":
                case "HR":
                case "DK":
                case "ES":
                case "EE":
                case "FI":
                case "FR":
                case "GR":
                case "HU":
                case "IE":
                case "IT":
                case "LV":
                case "LT":
                case "LU":
                case "MT":
                // Monaco is grouped with the EU members here, so "MC" returns false.
                case "MC":
                case "NL":
                case "PT":
                case "PO":
                case "PL":
                case "CZ":
                case "RO":
                case "SK":
                case "SI":
                case "SE":
                case "DE":
                    Result = false;
                    break;
            }
            return Result;
        }

        public static bool IsCountryCanaryIslands(string countryISOCode)
        {
            // The Canary Islands test matches "CA" only. STRUtils.UpperCase lets "ca" match as
            // well.
            return STRUtils.UpperCase(countryISOCode) == "CA";
        }

        public static bool IsCountryCeutaAndMelilla(string countryISOCode)
        {
            // Ceuta and Melilla share the single code "XC".
            return STRUtils.UpperCase(countryISOCode) == "XC";
        }

        /// <summary>
        ///   <para>Gets whether or not the sale is local according to the 2 ISO country codes.</para>
        /// </summary>
        /// <returns>True if both country codes are the same, or if the VAT country is France and the country is Monaco. False otherwise.</returns>
        public static bool IsLocalSales(string VATCountryISOCode, string countryISOCode)
        {
            // A null VAT country becomes empty. The comparison then matches only when
            // countryISOCode also upper-cases to empty.
            if (STRUtils.IsNull(VATCountryISOCode))
                VATCountryISOCode = "";
            // Equal codes make the sale local, for example "es" and "ES". France selling to Monaco
            // is also local, but Monaco selling to France is not.
            return STRUtils.UpperCase(countryISOCode) == STRUtils.UpperCase(VATCountryISOCode) ||
                (STRUtils.UpperCase(VATCountryISOCode) == "FR" && STRUtils.UpperCase(countryISOCode) == "MC");
        }
    }
}
