/*
 * Represents one price tier of a product, identified by ProductID and PriceIndex. It carries
 * VAT-excluded and VAT-included prices, strikethrough prices, a tax rate, a packaging unit and a
 * discount rule name, all mapped to "ProductPrices". Apart from the plain accessors, the class
 * defines its text, ordering, equality and hash by PriceIndex alone. Instances therefore behave
 * like their index in comparisons, sets and dictionary keys.
 */
using System;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CommonCRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
    [MapInfosOR("ProductPrices", Isolation = TransactionIsolation.ti_ReadCommitted)]
    [HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdateAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public sealed class DataProductPrices : BaseInfosData, IDataProductPrices
    {
        /// <summary>
        /// ProductID and PriceIndex are the two fields in this class marked SegmentedKey.
        /// </summary>
        [FieldMappingAttribute("ProductID", SegmentedKey = true), ContratDataMemberCIL("ProductID", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private int productID;

        [FieldMappingAttribute("PriceIndex", SegmentedKey = true), ContratDataMemberCIL("PriceIndex", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private int priceIndex;

        /// <summary>
        /// The price pairs and the tax rate are separate nullable values, and nothing here derives
        /// one from another. Setting PriceVATExcluded leaves PriceVATIncluded unchanged.
        /// </summary>
        [FieldMappingAttribute("PriceVATExcluded"), ContratDataMemberCIL("PriceVATExcluded", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private Nullable<double> priceVATExcluded;

        [FieldMappingAttribute("PriceVATIncluded"), ContratDataMemberCIL("PriceVATIncluded", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private Nullable<double> priceVATIncluded;

        [FieldMappingAttribute("StrikethroughPriceVATExcluded"), ContratDataMemberCIL("StrikethroughPriceVATExcluded", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private Nullable<double> strikethroughPriceVATExcluded;

        [FieldMappingAttribute("StrikethroughPriceVATIncluded"), ContratDataMemberCIL("StrikethroughPriceVATIncluded", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private Nullable<double> strikethroughPriceVATIncluded;

        [FieldMappingAttribute("TaxRateValue"), ContratDataMemberCIL("TaxRateValue", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private Nullable<double> taxRateValue;

        [FieldMappingAttribute("PackagingUnit"), ContratDataMemberCIL("PackagingUnit", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private Nullable<double> packagingUnit;

        [FieldMappingAttribute("DiscountRuleName"), ContratDataMemberCIL("DiscountRuleName", Filter = FiltreContratDataMemberType.InAndOut, IgnoreCase = true)]
        private string discountRuleName;

        /// <summary>
        /// Only the rule's name is stored; no rule is looked up or applied in this class.
        /// </summary>
        public string DiscountRuleName
        {
            get
            {
                return discountRuleName;
            }
            set
            {
                discountRuleName = value;
            }
        }

        public Nullable<double> PackagingUnit
        {
            get
            {
                return packagingUnit;
            }
            set
            {
                packagingUnit = value;
            }
        }

        /// <summary>
        /// Setting ProductID does not affect Equals or GetHashCode, which read PriceIndex only.
        /// </summary>
        public int ProductID
        {
            get
            {
                return productID;
            }
            set
            {
                productID = value;
            }
        }

        /// <summary>
        /// Changing PriceIndex changes the hash code, so an instance should not be changed while it
        /// is held in a hash-based set or used as a dictionary key.
        /// </summary>
        public int PriceIndex
        {
            get
            {
                return priceIndex;
            }
            set
            {
                priceIndex = value;
            }
        }

        public Nullable<double> PriceVATExcluded
        {
            get
            {
                return priceVATExcluded;
            }
            set
            {
                priceVATExcluded = value;
            }
        }

        public Nullable<double> PriceVATIncluded
        {
            get
            {
                return priceVATIncluded;
            }
            set
            {
                priceVATIncluded = value;
            }
        }

        public Nullable<double> StrikethroughPriceVATExcluded
        {
            get
            {
                return strikethroughPriceVATExcluded;
            }
            set
            {
                strikethroughPriceVATExcluded = value;
            }
        }

        public Nullable<double> StrikethroughPriceVATIncluded
        {
            get
            {
                return strikethroughPriceVATIncluded;
            }
            set
            {
                strikethroughPriceVATIncluded = value;
            }
        }

        public Nullable<double> TaxRateValue
        {
            get
            {
                return taxRateValue;
            }
            set
            {
                taxRateValue = value;
            }
        }

        #region Constructors
        public DataProductPrices(IWSIdentity identity) : base(identity) { }
        internal DataProductPrices() { }
        #endregion

        #region Methods

        /// <summary>
        /// Returns only the index, e.g. "3" for PriceIndex 3; no product or price appears in the
        /// text.
        /// </summary>
        public override string ToString()
        {
            return this.priceIndex.ToString();
        }

        /// <summary>
        /// Delegates to int.CompareTo(object): null gives 1, and a boxed int compares by value. Any
        /// other type, including another DataProductPrices, throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.priceIndex.CompareTo(obj);
        }

        public int CompareTo(int other)
        {
            // Example: index 2 compared with 5 gives a negative result, and 5 compared with 5
            // gives zero.
            return this.priceIndex.CompareTo(other);
        }

        /// <summary>
        /// True when obj is a boxed int equal to the index, or another DataProductPrices with the
        /// same index.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The DataProductPrices case is checked first because int.Equals(object) returns false
            // for anything other than a boxed int.
            DataProductPrices other = obj as DataProductPrices;
            if (other != null)
                return this.priceIndex == other.priceIndex;
            // A boxed long 2 is not equal to index 2, since int.Equals(object) requires an int. A
            // null obj also reaches this line and yields false.
            return this.priceIndex.Equals(obj);
        }

        public bool Equals(int other)
        {
            return this.priceIndex.Equals(other);
        }

        public override int GetHashCode()
        {
            // Hashes the index alone, so objects that are equal under Equals share a hash,
            // including a boxed int of the same value. ProductID is ignored, so rows of different
            // products with the same index compare equal and hash alike.
            return this.priceIndex.GetHashCode();
        }
        #endregion
    }
}
