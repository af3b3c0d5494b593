/*
 * Builds, on first use, one shared DataTable of countries with a name column and a code column,
 * keyed by code. Reading CountriesDataTable creates the table if needed, and
 * InitCountriesDataTable does nothing once it exists. Names come from the two-letter code through
 * RegionInfo where possible, otherwise from the country list.
 */
using Ox.DataPlug.Application.Resources;
using System;
using System.Data;
using System.Globalization;

namespace Ox.DataPlug.Application.Helper
{
    public static class InnerCountryISOCodesHelper
    {
        private static DataTable _countryDataTable;

        public static DataTable CountriesDataTable
        {
            get
            {
                if (_countryDataTable == null)
                {
                    InitCountriesDataTable();
                }

                return _countryDataTable;
            }
        }

        public static void InitCountriesDataTable()
        {
            if (_countryDataTable == null)
            {
                _countryDataTable = new DataTable();
                _countryDataTable.Columns.Add(new DataColumn(SR.CountryName, typeof(String)));
                _countryDataTable.Columns.Add(new DataColumn(SR.CountryCode, typeof(String)));

                // Keying on the code lets Rows.Contains skip repeated codes, so the first country
                // with a given code wins.
                _countryDataTable.PrimaryKey = new DataColumn[] { _countryDataTable.Columns[SR.CountryCode] };

                // A blank row goes in first, giving an empty choice ahead of the countries.
                DataRow rowToAdd = _countryDataTable.NewRow();
                rowToAdd[SR.CountryName] = string.Empty;
                rowToAdd[SR.CountryCode] = String.Empty;

                _countryDataTable.Rows.Add(rowToAdd);

                foreach (Country country in Country.List)
                {
                    if (!_countryDataTable.Rows.Contains(country.TwoLetterCode))
                    {
                        rowToAdd = _countryDataTable.NewRow();
                        rowToAdd[SR.CountryCode] = country.TwoLetterCode;
                        rowToAdd[SR.CountryName] = country.Name;
                        try
                        {
                            // An unknown code throws here, leaving the name already set from the
                            // list.
                            RegionInfo regionInfo = new RegionInfo(country.TwoLetterCode);
                            rowToAdd[SR.CountryName] = regionInfo.DisplayName;
                        }
                        catch
                        {
                            //if regionInfo returns an exception we keep country.name
                        }
                        finally
                        {
                            // Adding the row in finally keeps each country whether or not
                            // RegionInfo threw.
                            _countryDataTable.Rows.Add(rowToAdd);
                        }
                    }
                }
            }
        }
    }
}
