using System.Data;
using System.Globalization;
using System.Linq;
using Ox.CommonExternalServiceHelper.Resources;

namespace Ox.WinApplicationServices.Helpers
{
    /// <summary>
    ///     Helper dédié à la gestion des codes pays.
    /// </summary>
    public static class InnerCountryISOCodesHelper
    {
        /// <summary>
        /// Built once on first use and then shared by every caller.
        /// </summary>
        private static DataTable _countryDataTable;

        /// <summary>
        ///     Donne les codes pays
        /// </summary>
        public static DataTable CountriesDataTable
        {
            // Builds the table on first read, so callers never see null.
            get
            {
                if (_countryDataTable == null)
                {
                    InitCountriesDataTable();
                }

                return _countryDataTable;
            }
        }

        /// <summary>
        ///     méthode static chargée d'initialiser la datatable dédiée à la liste des pays (code ISO à deux lettres et nom affiché).
        /// </summary>
        public static void InitCountriesDataTable()
        {
            // Does nothing when the table already exists, so repeated calls are harmless.
            if (_countryDataTable == null)
            {
                //Initialisation des colonnes
                _countryDataTable = new DataTable();
                _countryDataTable.Columns.Add(new DataColumn(SR.CountryName, typeof (string)));
                _countryDataTable.Columns.Add(new DataColumn(SR.CountryCode, typeof (string)));

                // Making the code the primary key lets Rows.Contains look rows up by code. It also
                // makes a second row with the same code throw when it is added.
                _countryDataTable.PrimaryKey = new[] {_countryDataTable.Columns[SR.CountryCode]};

                var lNewRow = _countryDataTable.NewRow();
                // A blank row with an empty code comes first, giving an empty entry at the top of
                // the list.
                lNewRow[SR.CountryName] = lNewRow[SR.CountryCode] = "";
                _countryDataTable.Rows.Add(lNewRow);

                // The countries are the regions of the specific cultures that .NET knows, by their
                // two-letter ISO 3166 code (numeric codes such as 029 or 419 are areas, not countries).
                foreach (var country in CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                                                   .Select(c => new RegionInfo(c.Name))
                                                   .Where(r => r.TwoLetterISORegionName.Length == 2)
                                                   .Select(r => new {TwoLetterCode = r.TwoLetterISORegionName, Name = r.EnglishName}))
                {
                    // Skips codes that are already present, so a region shared by several cultures
                    // does not throw a ConstraintException.
                    if (!_countryDataTable.Rows.Contains(country.TwoLetterCode))
                    {
                        lNewRow = _countryDataTable.NewRow();
                        lNewRow[SR.CountryCode] = country.TwoLetterCode;
                        lNewRow[SR.CountryName] = country.Name;

                        try
                        {
                            // RegionInfo throws ArgumentException for codes that .NET does not
                            // know. In that case the row keeps the English name set above.
                            RegionInfo lRegionInfo = new RegionInfo(country.TwoLetterCode);

                            // DisplayName is the name localized by .NET for the current culture.
                            lNewRow[SR.CountryName] = lRegionInfo.DisplayName;
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Runs whether or not RegionInfo failed, so every distinct code gets
                            // exactly one row.
                            _countryDataTable.Rows.Add(lNewRow);
                        }
                    }
                }
            }
        }
    }
}
