/*
 * Holds one discount rule as a fixed set of named string columns in a single dictionary and turns
 * it into semicolon-separated text. The constructor fills every column key with an empty string.
 * Each property then reads or overwrites its own key, and ToCSVHeader and ToCSV walk the same
 * dictionary to build the header line and the data line. Values are stored exactly as set, with no
 * parsing or formatting; the only change on output is HTML decoding in ToCSV. A header and a row
 * line up only when both come from instances holding the same set of keys.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Ox.Sys.OxServices.Scheduling;

namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// One export row of a discount rule, kept as named string fields so the same keys drive both
    /// the header row and the data rows.
    /// </summary>
    public class DiscountRuleLine : ICSVLine
    {
        /// <summary>
        /// Column order of the export is the order keys are added in the constructor, since both
        /// ToCSV and ToCSVHeader walk this dictionary; reordering or inserting keys changes the
        /// file layout.
        /// </summary>
        private Dictionary<string, string> internalFieds = new Dictionary<string, string>();

        /// <summary>
        /// Every column starts as an empty string, so a row with no values set still yields the
        /// full count of separators.
        /// </summary>
        public DiscountRuleLine()
        {
            // The ten DGridLowerStep/DGridDiscountLS pairs below go out as alternating columns,
            // step 0 through 9.
            internalFieds.Add("ID", string.Empty);
            internalFieds.Add("Name", string.Empty);
            internalFieds.Add("UserID", string.Empty);
            internalFieds.Add("ProductID", string.Empty);
            // PriceIndex is added before ProductFamily, although the properties are declared the
            // other way round. The column order follows these Add calls, not the order of the
            // property declarations.
            internalFieds.Add("PriceIndex", string.Empty);
            internalFieds.Add("ProductFamily", string.Empty);
            internalFieds.Add("Active", string.Empty);
            // Dates are kept as plain strings with no parsing or format check, so whatever text
            // the caller sets is what the file receives.
            internalFieds.Add("DateBegin", string.Empty);
            internalFieds.Add("DateEnd", string.Empty);
            internalFieds.Add("DiscountType", string.Empty);
            internalFieds.Add("DiscountValue", string.Empty);
            internalFieds.Add("GridDiscountType", string.Empty);
            // Add throws ArgumentException on a duplicate key, so each column name may appear only
            // once. A new column needs both an Add here and a property using the same key string.
            internalFieds.Add("DGridLowerStep0", string.Empty);
            internalFieds.Add("DGridDiscountLS0", string.Empty);
            internalFieds.Add("DGridLowerStep1", string.Empty);
            internalFieds.Add("DGridDiscountLS1", string.Empty);
            internalFieds.Add("DGridLowerStep2", string.Empty);
            internalFieds.Add("DGridDiscountLS2", string.Empty);
            internalFieds.Add("DGridLowerStep3", string.Empty);
            internalFieds.Add("DGridDiscountLS3", string.Empty);
            internalFieds.Add("DGridLowerStep4", string.Empty);
            internalFieds.Add("DGridDiscountLS4", string.Empty);
            internalFieds.Add("DGridLowerStep5", string.Empty);
            internalFieds.Add("DGridDiscountLS5", string.Empty);
            internalFieds.Add("DGridLowerStep6", string.Empty);
            internalFieds.Add("DGridDiscountLS6", string.Empty);
            internalFieds.Add("DGridLowerStep7", string.Empty);
            internalFieds.Add("DGridDiscountLS7", string.Empty);
            internalFieds.Add("DGridLowerStep8", string.Empty);
            internalFieds.Add("DGridDiscountLS8", string.Empty);
            internalFieds.Add("DGridLowerStep9", string.Empty);
            internalFieds.Add("DGridDiscountLS9", string.Empty);
            // With the 12 leading columns, the 20 grid columns and these 4 trailing ones, a fresh
            // line has 36 columns, which is 35 separators.
            internalFieds.Add("DiscountCoupon", string.Empty);
            internalFieds.Add("OriginalDiscount", string.Empty);
            internalFieds.Add("ShowStrikePrice", string.Empty);
            internalFieds.Add("StopProcessingDiscount", string.Empty);

        }

        /// <summary>
        /// ID is the seed of the Aggregate in ToCSV, so unlike every other column it is written
        /// without HTML decoding. For example, "A&amp;amp;B" stays "A&amp;amp;B" here.
        /// </summary>
        public string ID
        {
            // The constructor always adds this key, so the indexer read cannot throw for ID.
            get { return internalFieds["ID"]; }
            // Overwriting an existing key leaves the key set unchanged, so setting a value never
            // changes the column count.
            set { internalFieds["ID"] = value; }
        }

        /// <summary>
        /// Name is HTML-decoded on output. With ID "7", Name "A&amp;amp;B" and the rest empty,
        /// ToCSV gives "7;A&amp;B" followed by 34 more ";".
        /// </summary>
        public string Name
        {
            get { return internalFieds["Name"]; }
            set { internalFieds["Name"] = value; }
        }

        public string UserID
        {
            get { return internalFieds["UserID"]; }
            set { internalFieds["UserID"] = value; }
        }

        public string ProductID
        {
            get { return internalFieds["ProductID"]; }
            set { internalFieds["ProductID"] = value; }
        }

        public string ProductFamily
        {
            get { return internalFieds["ProductFamily"]; }
            set { internalFieds["ProductFamily"] = value; }
        }

        /// <summary>
        /// Declared after ProductFamily, but written one column before it, because of the order of
        /// the Add calls.
        /// </summary>
        public string PriceIndex
        {
            get { return internalFieds["PriceIndex"]; }
            set { internalFieds["PriceIndex"] = value; }
        }

        public string Active
        {
            get { return internalFieds["Active"]; }
            set { internalFieds["Active"] = value; }
        }

        public string DateBegin
        {
            get { return internalFieds["DateBegin"]; }
            set { internalFieds["DateBegin"] = value; }
        }

        public string DateEnd
        {
            get { return internalFieds["DateEnd"]; }
            set { internalFieds["DateEnd"] = value; }
        }

        public string DiscountType
        {
            get { return internalFieds["DiscountType"]; }
            set { internalFieds["DiscountType"] = value; }
        }

        /// <summary>
        /// Stored as text, so the number format, including any decimal separator chosen by the
        /// caller, passes unchanged into the file. A ";" inside the value would split the column.
        /// </summary>
        public string DiscountValue
        {
            get { return internalFieds["DiscountValue"]; }
            set { internalFieds["DiscountValue"] = value; }
        }

        /// <summary>
        /// GridDiscountType is the last of the 12 leading columns, and the ten step pairs start
        /// right after it.
        /// </summary>
        public string GridDiscountType
        {
            get { return internalFieds["GridDiscountType"]; }
            set { internalFieds["GridDiscountType"] = value; }
        }

        /// <summary>
        /// Each DGridLowerStepN is written immediately before its matching DGridDiscountLSN, so
        /// step 0 fills columns 13 and 14 of a fresh line.
        /// </summary>
        public string DGridLowerStep0
        {
            get { return internalFieds["DGridLowerStep0"]; }
            set { internalFieds["DGridLowerStep0"] = value; }
        }

        public string DGridDiscountLS0
        {
            get { return internalFieds["DGridDiscountLS0"]; }
            set { internalFieds["DGridDiscountLS0"] = value; }
        }

        public string DGridLowerStep1
        {
            get { return internalFieds["DGridLowerStep1"]; }
            set { internalFieds["DGridLowerStep1"] = value; }
        }

        public string DGridDiscountLS1
        {
            get { return internalFieds["DGridDiscountLS1"]; }
            set { internalFieds["DGridDiscountLS1"] = value; }
        }

        public string DGridLowerStep2
        {
            get { return internalFieds["DGridLowerStep2"]; }
            set { internalFieds["DGridLowerStep2"] = value; }
        }

        public string DGridDiscountLS2
        {
            get { return internalFieds["DGridDiscountLS2"]; }
            set { internalFieds["DGridDiscountLS2"] = value; }
        }

        public string DGridLowerStep3
        {
            get { return internalFieds["DGridLowerStep3"]; }
            set { internalFieds["DGridLowerStep3"] = value; }
        }

        public string DGridDiscountLS3
        {
            get { return internalFieds["DGridDiscountLS3"]; }
            set { internalFieds["DGridDiscountLS3"] = value; }
        }

        public string DGridLowerStep4
        {
            get { return internalFieds["DGridLowerStep4"]; }
            set { internalFieds["DGridLowerStep4"] = value; }
        }

        public string DGridDiscountLS4
        {
            get { return internalFieds["DGridDiscountLS4"]; }
            set { internalFieds["DGridDiscountLS4"] = value; }
        }

        public string DGridLowerStep5
        {
            get { return internalFieds["DGridLowerStep5"]; }
            set { internalFieds["DGridLowerStep5"] = value; }
        }

        public string DGridDiscountLS5
        {
            get { return internalFieds["DGridDiscountLS5"]; }
            set { internalFieds["DGridDiscountLS5"] = value; }
        }

        public string DGridLowerStep6
        {
            get { return internalFieds["DGridLowerStep6"]; }
            set { internalFieds["DGridLowerStep6"] = value; }
        }

        public string DGridDiscountLS6
        {
            get { return internalFieds["DGridDiscountLS6"]; }
            set { internalFieds["DGridDiscountLS6"] = value; }
        }

        public string DGridLowerStep7
        {
            get { return internalFieds["DGridLowerStep7"]; }
            set { internalFieds["DGridLowerStep7"] = value; }
        }

        public string DGridDiscountLS7
        {
            get { return internalFieds["DGridDiscountLS7"]; }
            set { internalFieds["DGridDiscountLS7"] = value; }
        }

        public string DGridLowerStep8
        {
            get { return internalFieds["DGridLowerStep8"]; }
            set { internalFieds["DGridLowerStep8"] = value; }
        }

        public string DGridDiscountLS8
        {
            get { return internalFieds["DGridDiscountLS8"]; }
            set { internalFieds["DGridDiscountLS8"] = value; }
        }

        public string DGridLowerStep9
        {
            get { return internalFieds["DGridLowerStep9"]; }
            set { internalFieds["DGridLowerStep9"] = value; }
        }

        /// <summary>
        /// DGridDiscountLS9 is column 32, the last grid column. Unset pairs still produce empty
        /// columns, so every row carries all ten pairs.
        /// </summary>
        public string DGridDiscountLS9
        {
            get { return internalFieds["DGridDiscountLS9"]; }
            set { internalFieds["DGridDiscountLS9"] = value; }
        }

        /// <summary>
        /// DiscountCoupon is the first column after the grid block.
        /// </summary>
        public string DiscountCoupon
        {
            get { return internalFieds["DiscountCoupon"]; }
            set { internalFieds["DiscountCoupon"] = value; }
        }

        /// <summary>
        /// OriginalDiscount goes through the same HTML decoding as every column except ID.
        /// </summary>
        public string OriginalDiscount
        {
            get { return internalFieds["OriginalDiscount"]; }
            set { internalFieds["OriginalDiscount"] = value; }
        }
        /// <summary>
        /// "Position" is never added in the constructor, so reading it before a set throws
        /// KeyNotFoundException; setting it adds a new key, which then lands after
        /// StopProcessingDiscount in both header and rows.
        /// </summary>
        public string Position
        {
            // Reading Position is only safe after a set has added the key.
            get { return internalFieds["Position"]; }
            set { internalFieds["Position"] = value; }
        }

        /// <summary>
        /// ShowStrikePrice comes after OriginalDiscount in the output, even though Position is
        /// declared between them, because the column order follows the constructor's Add calls.
        /// </summary>
        public string ShowStrikePrice
        {
            get { return internalFieds["ShowStrikePrice"]; }
            set { internalFieds["ShowStrikePrice"] = value; }
        }

        /// <summary>
        /// StopProcessingDiscount is the last column of a freshly built line.
        /// </summary>
        public string StopProcessingDiscount
        {
            get { return internalFieds["StopProcessingDiscount"]; }
            set { internalFieds["StopProcessingDiscount"] = value; }
        }

        /// <summary>
        /// Values are joined with ";" and each is HTML-decoded, except the first value (ID), which
        /// Aggregate uses as the seed and never decodes. A field holding ";" is not quoted, so it
        /// shifts later columns.
        /// </summary>
        public string ToCSV()
        {
            // With no seed, Aggregate throws on an empty dictionary; the constructor's keys keep
            // this from happening.
            return internalFieds.Values.Aggregate((result, next) => result + ";" + WebUtility.HtmlDecode(next));
        }

        /// <summary>
        /// Header names match the dictionary keys one for one, e.g. "ID;Name;UserID;...".
        /// </summary>
        public string ToCSVHeader()
        {
            // Keys are joined as they are, with no HTML decoding. For a fresh instance this gives
            // the 36 names in constructor order, from "ID" through "StopProcessingDiscount".
            return internalFieds.Keys.Aggregate((result, next) => result + ";" + next);
        }
    }
}
