/*
 * Holds the line-item fields shared by OrderItemBO and OrderV2ItemBO, which add only a Quantity,
 * as int or double. Every property is plain storage with no validation, and no value is derived
 * from another. Prices, tax rate and discount therefore stay consistent only if whoever sets them
 * keeps them so.
 */
using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	using IxdeNia.Sys.Utils;
	using Contracts;
    using Sys.OxServices;
    using Sys.OxServices.Entity;

	/// <summary>
	/// Shared line-item fields. Nullable values stay null when they are not supplied, so "unset"
	/// can be told apart from zero.
	/// </summary>
	[Serializable]
	[XmlRoot("OrderItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderItemBOBase : BaseEntity, IOrderItemBOBase
    {
		#region member
		
		private string code;
		private string name;
		private string languageISOCode;
		/// <summary>
		/// The VAT-included and VAT-excluded unit prices are independent. A TaxRate of 20 with
		/// prices 12.0 and 10.0 is kept as is, and so is any mismatched pair.
		/// </summary>
		private double? unitPriceVATIncluded;
		private double? unitPriceVATExcluded;
        private double? taxRate;
		/// <summary>
		/// Stored without a range check, so a negative or very large discount is kept.
		/// </summary>
		private double? discountRate;
		/// <summary>
		/// Null when no eco-tax value is supplied; nothing here adds it to the unit prices.
		/// </summary>
		private double? ecotaxValueTaxIncluded;
	    /// <summary>
	    /// Carries no XmlIgnore here, but its property does, so it never appears in XML.
	    /// </summary>
	    private int valnetiaId;
	    /// <summary>
	    /// Not nullable and left out of XML, so after an XML round trip it reads 0, as ValnetiaId
	    /// does.
	    /// </summary>
	    private int stockID;
	    /// <summary>
	    /// Null means the item has no parent. Nothing here checks that the number refers to another
	    /// item in the same order.
	    /// </summary>
	    private int? parentID;
	    /// <summary>
	    /// Free text with no length or format check.
	    /// </summary>
	    private string pdtOptDesc;
	    /// <summary>
	    /// Per-item stock flag, separate from the order-level UpdateStock in OrderBOBase.
	    /// </summary>
	    private bool? updateStock;
        /// <summary>
        /// Weight and the three dimensions are whole numbers or null, so fractional values cannot
        /// be stored.
        /// </summary>
        private int? weight;
        private int? dimensionHeight;
        private int? dimensionLength;
        private int? dimensionWidth;

        public string PdtOptDesc
        {
            get
            {
                return pdtOptDesc;
            }
            set
            {
                pdtOptDesc = value;
            }
        }

        public int? ParentID
        {
            get
            {
                return parentID;
            }
            set
            {
                parentID = value;
            }
        }

        /// <summary>
        /// Kept out of XML, so it is lost in an XML round trip.
        /// </summary>
        [XmlIgnore]
        public int ValnetiaId
        {
            get
            {
                return this.valnetiaId;
            }
            set
            {
                this.valnetiaId = value;
            }
        }

        /// <summary>
        /// Kept out of XML, like ValnetiaId.
        /// </summary>
        [XmlIgnore]
        public int StockID
        {
            get
            {
                return this.stockID;
            }
            set
            {
                this.stockID = value;
            }
        }

		#endregion

		#region Public properties

		public string Code
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}

		/// <summary>
		/// The XML element name follows this property name, not the field name languageISOCode.
		/// </summary>
		public string ProductLanguageISOCode
		{
			get
			{
				return languageISOCode;
			}
			set
			{
				languageISOCode = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public double? UnitPriceVATIncluded
		{
			get
			{
				return unitPriceVATIncluded;
			}
			set
			{
				unitPriceVATIncluded = value;
			}
		}

        public double? TaxRate
        {
            get
            {
                return this.taxRate;
            }
            set
            {
                this.taxRate = value;
            }
        }

		public double? DiscountRate
		{
			get
			{
				return this.discountRate;
			}
			set
			{
				this.discountRate = value;
			}
		}

		public double? EcoTaxValueTaxIncluded
		{
			get
			{
				return this.ecotaxValueTaxIncluded;
			}
			set
			{
				this.ecotaxValueTaxIncluded = value;
			}
		}

        public double? UnitPriceVATExcluded
        {
            get
            {
                return this.unitPriceVATExcluded;
            }
            set
            {
                this.unitPriceVATExcluded = value;
            }
        }
        public bool? UpdateStock
        {
            get
            {
                return updateStock;
            }
            set
            {
                updateStock = value;
            }
        }

        public int? Weight
        {
            get
            {
                return weight;
            }
            set
            {
                weight = value;
            }
        }

        public int? DimensionHeight
        {
            get
            {
                return dimensionHeight;
            }
            set
            {
                dimensionHeight = value;
            }
        }

        public int? DimensionLength
        {
            get
            {
                return dimensionLength;
            }
            set
            {
                dimensionLength = value;
            }
        }

        public int? DimensionWidth
        {
            get
            {
                return dimensionWidth;
            }
            set
            {
                dimensionWidth = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Internal constructor, so item instances are created only inside this assembly.
        /// </summary>
        internal OrderItemBOBase()
		{
			/* Empty */
		}
		#endregion
    }
}
