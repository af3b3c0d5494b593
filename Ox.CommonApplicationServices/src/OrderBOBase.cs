/*
 * Holds the order header shared by OrderBO and OrderV2BO: customer, tax, shipping, payment and
 * total fields, each stored as given with no derivation or validation. Most value fields are
 * nullable, so an omitted value stays null instead of becoming 0 or false. The two ContactBO
 * fields are the only owned members here. Their public setters free the previous contact, and the
 * interface setters cast and then go through those setters. ExpliciteDispose frees both contacts,
 * and the subclasses reach it from their own finally blocks after releasing their items.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	using IxdeNia.Sys.Utils;
	using Contracts;
    using Sys.OxServices;
    using Sys.OxServices.Entity;

	/// <summary>
	/// Common order data. The order owns both contacts and releases them on dispose or when they
	/// are replaced.
	/// </summary>
	[Serializable]
	[XmlRoot("OrderBOBase")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class OrderBOBase : BaseEntity, Ox.CommonApplicationServices.Contracts.IOrderBOBase
	{
		#region ExpliciteDispose
		
		/// <summary>
		/// Both contacts are freed inside try, so base disposal runs even if freeing one throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// Billing is freed before shipping, and both happen before base.ExpliciteDispose runs.
			try
			{
				// The field is passed by ref so the call can reset it as well as release the
				// contact; the property setters below use the same helper.
				ClassUtils.FreeAndNull(ref this.billingContact);
				ClassUtils.FreeAndNull(ref this.shippingContact);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Not nullable, so an order whose Date is never set keeps DateTime.MinValue, and
		/// XmlSerializer still writes that value out.
		/// </summary>
		private DateTime date;
		private string email;
		private ContactBO billingContact;
		private ContactBO shippingContact;
		private string vATNumber;
		private string fiscalCode;
		private string cellPhone;
		private string fax;
		/// <summary>
		/// Null means no discount was supplied, which stays distinct from an explicit 0.
		/// </summary>
		private double? globalDiscountRate;
		private string shippingMethodName;
		/// <summary>
		/// The VAT-included price, the VAT-excluded price and the tax rate are three separate
		/// fields, and setting one never updates the others; 12.0, 10.0 and a rate of 5 would be
		/// kept together unchecked.
		/// </summary>
		private double? shippingPriceVATIncluded;
		private double? shippingPriceVATExcluded;
		private double? shippingTaxRate;
        private string shippingInfo;
		private string specialInstructions;
		/// <summary>
		/// Backs ComputeOrderInVATExcludedMode. As a bool? it has three states: null for not
		/// supplied, true and false.
		/// </summary>
		private bool? vATExcludedComputingMode;
		private bool? addEcoTaxToPrice;
		/// <summary>
		/// short? limits the status code to -32768..32767, so a larger number in incoming XML fails
		/// when it is read.
		/// </summary>
		private short? orderStatusCode;
		private int? paymentTypeID;
		private string paymentMethodName;
		private string languageISOCode;
		private string sourceOrderId;
		private string currencyISOCode;
		private double? grandTotalVATIncluded;
		private bool? applyLoyaltyProgram;
		/// <summary>
		/// byte? limits the source type to 0..255, so a value such as 256 can neither be stored nor
		/// read from XML.
		/// </summary>
		private byte? sourceTypeId;
	    /// <summary>
	    /// Like the shipping fields, the payment fee amounts and their rate are stored
	    /// independently with no cross-check.
	    /// </summary>
	    private double? paymentFeesVATIncluded;
	    private double? paymentFeesVATExcluded;
	    private double? paymentFeesTaxRate;
	    /// <summary>
	    /// Order-level stock flag. OrderItemBOBase has its own per-item UpdateStock, and nothing
	    /// here combines the two.
	    /// </summary>
	    private bool? updateStock;

		/// <summary>
		/// Public and parameterless, which XmlSerializer needs to create the order. Both contacts
		/// start null, so the order owns nothing until a setter or deserialization assigns one.
		/// </summary>
		public OrderBOBase()
		{
			
		}

		#region Public properties

		public string Email
		{
			get
			{
				return email;
			}
			set
			{
				email = value;
			}
		}

		public DateTime Date
		{
			get
			{
				return date;
			}
			set
			{
				date = value;
			}
		}

		public string SourceOrderId
		{
			get
			{
				return sourceOrderId;
			}
			set
			{
				sourceOrderId = value;
			}
		}

		public string CurrencyISOCode
		{
			get
			{
				return currencyISOCode;
			}
			set
			{
				currencyISOCode = value;
			}
		}

		/// <summary>
		/// IsNullable=false means a null billing contact is left out of the XML instead of being
		/// written as xsi:nil.
		/// </summary>
		[XmlElement(IsNullable = false)]
		public ContactBO BillingContact
		{
			get
			{
				return billingContact;
			}
			// Frees the current contact and then stores the new one. Setting the same instance
			// again would free the contact that is then kept.
			set
			{
                ClassUtils.FreeAndNull(ref this.billingContact);
                this.billingContact = value;
			}
		}

		/// <summary>
		/// Unlike BillingContact, a null shipping contact is written out as an element with
		/// xsi:nil="true".
		/// </summary>
		[XmlElement(IsNullable = true)]
		public ContactBO ShippingContact
		{
			get
			{
				return shippingContact;
			}
			// Same ownership rule as BillingContact: the previous contact is freed before it is
			// replaced.
			set
			{
                ClassUtils.FreeAndNull(ref this.shippingContact);
                this.shippingContact = value;
			}
		}

		public string CellPhone
		{
			get
			{
				return cellPhone;
			}
			set
			{
				cellPhone = value;
			}
		}

		public string Fax
		{
			get
			{
				return fax;
			}
			set
			{
				fax = value;
			}
		}

        /// <summary>
        /// Auto-property that appears in none of the fields above and is neither copied nor freed;
        /// byte? keeps it in 0..255 or null.
        /// </summary>
        public byte? UserTypology
        {
            get;
            set;
        }

		public string VATNumber
		{
			get
			{
				return vATNumber;
			}
			set
			{
				vATNumber = value;
			}
		}

		public string FiscalCode
		{
			get
			{
				return fiscalCode;
			}
			set
			{
				fiscalCode = value;
			}
		}

        /// <summary>
        /// LegalForm and NAFCode are auto-properties with no check on content or length.
        /// </summary>
        public string LegalForm
        {
            get;
            set;
        }

        public string NAFCode
        {
            get;
            set;
        }

		public double? GlobalDiscountRate
		{
			get
			{
				return globalDiscountRate;
			}
			set
			{
				globalDiscountRate = value;
			}
		}

        public string ShippingInfo
        {
            get
            {
                return shippingInfo;
            }
            set
            {
                shippingInfo = value;
            }
        }

		public string ShippingMethodName
		{
			get
			{
				return shippingMethodName;
			}
			set
			{
				shippingMethodName = value;
			}
		}

		public double? ShippingPriceVATIncluded
		{
			get
			{
				return shippingPriceVATIncluded;
			}
			set
			{
				shippingPriceVATIncluded = value;
			}
		}

		public double? ShippingPriceVATExcluded
		{
			get
			{
				return shippingPriceVATExcluded;
			}
			set
			{
				shippingPriceVATExcluded = value;
			}
		}

		public double? ShippingTaxRate
		{
			get
			{
				return shippingTaxRate;
			}
			set
			{
				shippingTaxRate = value;
			}
		}

        public double? PaymentFeesVATIncluded
        {
            get
            {
                return this.paymentFeesVATIncluded;
            }
            set
            {
                this.paymentFeesVATIncluded = value;
            }
        }
        
        public double? PaymentFeesVATExcluded
        {
            get
            {
                return this.paymentFeesVATExcluded;
            }
            set
            {
                this.paymentFeesVATExcluded = value;
            }
        }
        
        public double? PaymentFeesTaxRate
        {
            get
            {
                return this.paymentFeesTaxRate;
            }
            set
            {
                this.paymentFeesTaxRate = value;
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

		/// <summary>
		/// Stored as supplied; it is not computed from the items, the shipping price or the payment
		/// fees.
		/// </summary>
		public double? GrandTotalVATIncluded
		{
			get
			{
				return this.grandTotalVATIncluded;
			}
			set
			{
				this.grandTotalVATIncluded = value;
			}
		}

		public string SpecialInstructions
		{
			get
			{
				return specialInstructions;
			}
			set
			{
				specialInstructions = value;
			}
		}

		public string PaymentMethodName
		{
			get
			{
				return paymentMethodName;
			}
			set
			{
				paymentMethodName = value;
			}
		}

		public string LanguageISOCode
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

		/// <summary>
		/// The XML element name is ComputeOrderInVATExcludedMode, which is the property name, not
		/// the field name.
		/// </summary>
		public bool? ComputeOrderInVATExcludedMode
		{
			get
			{
				return vATExcludedComputingMode;
			}
			set
			{
				vATExcludedComputingMode = value;
			}
		}

		public bool? AddEcoTaxToPrice
		{
			get
			{
				return addEcoTaxToPrice;
			}
			set
			{
				addEcoTaxToPrice = value;
			}
        }

        public bool? ApplyLoyaltyProgram
        {
            get
            {
                return applyLoyaltyProgram;
            }
            set
            {
                applyLoyaltyProgram = value;
            }
        }
        
        #endregion

		#endregion
	
		#region IOrderBOBase Members

		/// <summary>
		/// Returns the owned field itself, not a copy, so the order still owns the instance the
		/// caller receives.
		/// </summary>
		Ox.CommonApplicationServices.Contracts.IContactBO Ox.CommonApplicationServices.Contracts.IOrderBOBase.BillingContact
		{
			get
			{
				return billingContact;
			}
			set
			{
				// The cast throws for any IContactBO that is not a ContactBO. The public setter
				// frees the old contact.
				this.BillingContact = (ContactBO) value;
			}
		}

		Ox.CommonApplicationServices.Contracts.IContactBO Ox.CommonApplicationServices.Contracts.IOrderBOBase.ShippingContact
		{
			get
			{
				return shippingContact;
			}
			set
			{
				// Casting null to ContactBO succeeds, so assigning null through the interface just
				// frees the current shipping contact.
				this.ShippingContact = (ContactBO) value;
			}
		}

        public short? OrderStatusCode
        {
            get
            {
                return this.orderStatusCode;
            }
            set
            {
                this.orderStatusCode = value;
            }
        }

        public byte? SourceTypeId
        {
            get
            {
                return this.sourceTypeId;
            }
            set
            {
                this.sourceTypeId = value;
            }
        }
	    /// <summary>
	    /// int? so a missing payment type stays null instead of 0.
	    /// </summary>
	    public int? PaymentTypeID
	    {
	        get
	        {
	            return this.paymentTypeID;
	        }
	        set
	        {
	            this.paymentTypeID = value;
	        }
	    }

	    #endregion
	}
}
