/*
 * Keeps a fixed table of currencies keyed by ISO 4217 numeric code and hands out its shared,
 * read-only OxCurrencyInfo entries. The table is built once, when the helper's type is first used.
 * Lookups never fail, because a code that is not in the table falls back to the DefaultIsoCode
 * entry.
 */
using System;
using System.Collections.Generic;

namespace Ox.Sys.OxSystem
{
    /// <summary>
    /// Symbol and name of a currency, by its ISO 4217 numeric code.
    /// </summary>
    [Serializable]
    public sealed class OxCurrencyInfo
    {
        private readonly int isoCode;
        private readonly string symbol;
        private readonly string name;

        /// <summary>
        /// The constructor is internal, so entries are only made inside this assembly, and its
        /// three values never change after construction.
        /// </summary>
        internal OxCurrencyInfo(int isoCode, string symbol, string name)
        {
            this.isoCode = isoCode;
            this.symbol = symbol;
            this.name = name;
        }

        public int IsoCode { get { return isoCode; } }
        public string Symbol { get { return symbol; } }
        public string Name { get { return name; } }
    }

    /// <summary>
    /// Looks currencies up by ISO 4217 numeric code; an unknown code gives the euro.
    /// </summary>
    public static class CurrencyInfoHelper
    {
        public const int DefaultIsoCode = 978;

        /// <summary>
        /// The table is built during type initialization, so an exception in init surfaces as a
        /// TypeInitializationException on the first use of the helper.
        /// </summary>
        private static readonly Dictionary<int, OxCurrencyInfo> currencies = init();

        private static Dictionary<int, OxCurrencyInfo> init()
        {
            Dictionary<int, OxCurrencyInfo> tb = new Dictionary<int, OxCurrencyInfo>();
            add(tb, 978, "\u20AC", "Euro");
            add(tb, 840, "$", "US Dollar");
            add(tb, 826, "\u00A3", "Pound Sterling");
            add(tb, 756, "CHF", "Swiss Franc");
            add(tb, 124, "$", "Canadian Dollar");
            add(tb, 36, "$", "Australian Dollar");
            add(tb, 392, "\u00A5", "Yen");
            add(tb, 752, "kr", "Swedish Krona");
            add(tb, 578, "kr", "Norwegian Krone");
            add(tb, 208, "kr", "Danish Krone");
            add(tb, 985, "z\u0142", "Zloty");
            add(tb, 504, "MAD", "Moroccan Dirham");
            add(tb, 952, "CFA", "CFA Franc BCEAO");
            add(tb, 953, "XPF", "CFP Franc");
            return tb;
        }

        private static void add(Dictionary<int, OxCurrencyInfo> tb, int isoCode, string symbol, string name)
        {
            // Dictionary.Add throws on a repeated code, so each code may appear only once. Several
            // codes share "$" or "kr", so a symbol alone does not identify a currency.
            tb.Add(isoCode, new OxCurrencyInfo(isoCode, symbol, name));
        }

        public static OxCurrencyInfo GetCurrencyInfo(int isoCode)
        {
            OxCurrencyInfo info;
            if (currencies.TryGetValue(isoCode, out info))
                return info;
            // For example, 999 is not in the table and returns the 978 entry. This indexer cannot
            // fail as long as DefaultIsoCode stays listed in init.
            return currencies[DefaultIsoCode];
        }
    }
}
