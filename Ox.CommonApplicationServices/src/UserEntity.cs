/*
 * Holds one user record on top of UserIdEntity: identity, billing and shipping addresses, pricing
 * and discount settings, marketing opt-ins, custom fields, and links to categories, a tax class
 * and catalog access entries. XmlRoot gives it the serialized element name User. Almost every
 * member is a plain get/set over its own private field, with no checking, derivation or syncing
 * between related fields. The internal constructor fills the nested entities with blank instances.
 * The catalog access list is the one collection the entity owns: the setter replaces it and
 * disposes the old entries, AddCataglogAccessValue appends to it, ExpliciteDispose disposes it,
 * and Clone copies it into a new list. IUserEntity is met through explicit members that cast
 * interface values back to the concrete entity types.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using IxdeNia.Sys.Utils;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// The validator and member-name attributes attach UserValidator and ResourceMemberNameEntity
    /// by type only; no member of this class references either, so any checking they perform
    /// happens outside these properties.
    /// </summary>
    [Serializable]
    [XmlRoot("User")]
    [ServiceValidatorAttribute(typeof(UserValidator))]
    [ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
    public class UserEntity : UserIdEntity, IUserEntity, ICloneable
    {
        /// <summary>
        /// Billing address data is stored several ways at once: one BillingAddress string, four
        /// L1–L4 lines, and street, building, floor and other-info parts. Each has its own field
        /// and setter, and nothing here keeps them consistent, so a caller that changes one form
        /// must update the others itself.
        /// </summary>
        string billingAddressL1;
        string billingAddressL2;
        string billingAddressL3;
        string billingAddressL4;
        string billingAddressFloor;
        string billingAddressBuilding;
        string billingAddressStreet;
        string billingAddressOtherInfo;
        string billingAddress;
        string billingPhone;
        string billingCellPhone;
        string billingCity;
        string billingCountryISOCode;
        /// <summary>
        /// A numeric country key kept next to the ISO code and the country name. Its property is
        /// XmlIgnore'd, so after an XML round trip only the code and the name come back.
        /// </summary>
        int? billingCountryID;
        string billingFax;
        string billingState;
        string billingStateName;
        string billingZipCode;
        string firstName;
        string company;
        string vATNumber;
        /// <summary>
        /// The shipping fields are independent of the billing fields. No member copies one set into
        /// the other, so an address meant for both must be set on both sides.
        /// </summary>
        string shippingZipCode;
        string shippingState;
        string shippingStateName;
        string shippingPhone;
        string shippingLastName;
        string shippingFirstName;
        int? shippingCountryID;
        string shippingCountryISOCode;
        string shippingCompany;
        string shippingCity;
        string shippingAddress;
        string shippingAddressL1;
        string shippingAddressL2;
        string shippingAddressL3;
        string shippingAddressL4;
        /// <summary>
        /// This field backs the ShippingAddressFloor property. No separate shipping floor field
        /// exists.
        /// </summary>
        string shippingAddressAppart;
        string shippingAddressBuilding;
        string shippingAddressStreet;
        string shippingAddressOtherInfo;
        string lastName;
        /// <summary>
        /// These are never null on a fresh instance because the constructor assigns a new
        /// CategoryEntity to each of the four. Either the public or the interface setter can still
        /// set them to null.
        /// </summary>
        CategoryEntity category1;
        CategoryEntity category2;
        CategoryEntity category3;
        CategoryEntity category4;
        string userLanguage;
        int? priceIndex;
        bool? customerAccount;
        bool? subscribeToNewletters;
        string salesRepCode;
        string billingCountryName;
        string shippingCountryName;
        double? discount;
        string discountGridCode;
        DateTime? lastUpdateDate;
        string shippingTitle;
        string billingTitle;
        string fiscalCode;
        DateTime? birthDate;
        string comments;
        int? rewardPoints;
        bool? subscribeToSMSCampaign;
        double? discountCartItems;
        string customFieldText1;
        string customFieldText2;
        string customFieldText3;
        string customFieldText4;
        double? customFieldNumeric1;
        double? customFieldNumeric2;
        DateTime? customFieldDate;
        string customFieldTextInternal;
        byte? userTypology;
        string legalForm;
        string nAFCode;
        string customerCode;
        string customField1;
        string customField2;
        string customField3;
        string customField4;
        string customField5;
        string customField6;
        string customField7;
        string customField8;
        string customField9;
        string customField10;
        string password;
        /// <summary>
        /// Like the categories, the constructor starts this with a blank TaxClassEntity, and it is
        /// reachable through both the public TaxClass property and the explicit
        /// IUserEntity.TaxClass.
        /// </summary>
        TaxClassEntity taxClass;
        DateTime? creationDate;
        string source;
        /// <summary>
        /// Entries in this list are disposed by ExpliciteDispose and by the CatalogAccessValues
        /// setter. The getter hands out a new array, so callers never hold this List itself.
        /// </summary>
        List<CatalogAccessValueEntity> catalogAccessValues;
        string customerFamily;

		/// <summary>
		/// Order values in this class are unique but not contiguous. They run 2–74 with gaps at 5,
		/// 13–15, 17, 28–30, 47–54 and 71, then 100–124 with a gap at 122. A new property needs a
		/// number not already used here. Declaration order follows ascending Order.
		/// </summary>
		[ServicePropertyInfos(Order = 2)]
        public string BillingTitle 
		{ 
			get 
			{ 
				return this.billingTitle; 
			} 

			set 
			{ 
				this.billingTitle = value; 
			} 
		}
		[ServicePropertyInfos(Order = 3)]
        public string FirstName 
		{ 
			get 
			{ 
				return this.firstName; 
			} 

			set 
			{ 
				this.firstName = value; 
			} 
		}
		[ServicePropertyInfos(Order = 4)]
        public string LastName 
		{ 
			get 
			{ 
				return this.lastName; 
			} 

			set 
			{ 
				this.lastName = value; 
			} 
		}
		[ServicePropertyInfos(Order = 6)]
        public string Company 
		{ 
			get 
			{ 
				return this.company; 
			} 

			set 
			{ 
				this.company = value; 
			} 
		}
		[ServicePropertyInfos(Order = 7)]
        public string VATNumber 
		{ 
			get 
			{ 
				return this.vATNumber; 
			} 

			set 
			{ 
				this.vATNumber = value; 
			} 
		}
		[ServicePropertyInfos(Order = 8)]
        public string BillingAddressStreet 
		{ 
			get 
			{ 
				return this.billingAddressStreet; 
			} 

			set 
			{ 
				this.billingAddressStreet = value; 
			} 
		}
		[ServicePropertyInfos(Order = 9)]
        public string BillingAddressOtherInfo 
		{ 
			get 
			{ 
				return this.billingAddressOtherInfo; 
			} 

			set 
			{ 
				this.billingAddressOtherInfo = value; 
			} 
		}
		[ServicePropertyInfos(Order = 10)]
        public string BillingZipCode 
		{ 
			get 
			{ 
				return this.billingZipCode; 
			} 

			set 
			{ 
				this.billingZipCode = value; 
			} 
		}
		[ServicePropertyInfos(Order = 11)]
        public string BillingCity 
		{ 
			get 
			{ 
				return this.billingCity; 
			} 

			set 
			{ 
				this.billingCity = value; 
			} 
		}
		[ServicePropertyInfos(Order = 12)]
        public string BillingState 
		{ 
			get 
			{ 
				return this.billingState; 
			} 

			set 
			{ 
				this.billingState = value; 
			} 
		}
		/// <summary>
		/// This is excluded from the ordered service properties, unlike BillingState. The state
		/// code and the state name are separate fields, and setting one never changes the other.
		/// </summary>
		[IgnoreServicePropertyInfos]
        public string BillingStateName 
		{ 
			get 
			{ 
				return this.billingStateName; 
			} 

			set 
			{ 
				this.billingStateName = value; 
			} 
		}
		[ServicePropertyInfos(Order = 16)]
        public string BillingCountryISOCode 
		{ 
			get 
			{ 
				return this.billingCountryISOCode; 
			} 

			set 
			{ 
				this.billingCountryISOCode = value; 
			} 
		}
		[IgnoreServicePropertyInfos]
        public string BillingCountryName 
		{ 
			get 
			{ 
				return this.billingCountryName; 
			} 

			set 
			{ 
				this.billingCountryName = value; 
			} 
		}
		/// <summary>
		/// XmlIgnore keeps this key out of both XML output and input, so a deserialized user has
		/// null here until code sets it.
		/// </summary>
		[IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int? BillingCountryID
        {
            get
            {
                return billingCountryID;
            }

            set
            {
                billingCountryID = value;
            }
        }
		[ServicePropertyInfos(Order = 18)]
        public string BillingPhone 
		{ 
			get 
			{ 
				return this.billingPhone; 
			} 

			set 
			{ 
				this.billingPhone = value; 
			} 
		}
		[ServicePropertyInfos(Order = 19)]
        public string BillingCellPhone 
		{ 
			get 
			{ 
				return this.billingCellPhone; 
			} 

			set 
			{ 
				this.billingCellPhone = value; 
			} 
		}
		[ServicePropertyInfos(Order = 20)]
        public string BillingFax 
		{ 
			get 
			{ 
				return this.billingFax; 
			} 

			set 
			{ 
				this.billingFax = value; 
			} 
		}
		[ServicePropertyInfos(Order = 21)]
        public string ShippingTitle 
		{ 
			get 
			{ 
				return this.shippingTitle; 
			} 

			set 
			{ 
				this.shippingTitle = value; 
			} 
		}
		[ServicePropertyInfos(Order = 22)]
        public string ShippingFirstName 
		{ 
			get 
			{ 
				return this.shippingFirstName; 
			} 

			set 
			{ 
				this.shippingFirstName = value; 
			} 
		}
		[ServicePropertyInfos(Order = 23)]
        public string ShippingLastName 
		{ 
			get 
			{ 
				return this.shippingLastName; 
			} 

			set 
			{ 
				this.shippingLastName = value; 
			} 
		}
		[ServicePropertyInfos(Order = 24)]
        public string ShippingCompany 
		{ 
			get 
			{ 
				return this.shippingCompany; 
			} 

			set 
			{ 
				this.shippingCompany = value; 
			} 
		}
		[ServicePropertyInfos(Order = 25)]
        public string ShippingPhone 
		{ 
			get 
			{ 
				return this.shippingPhone; 
			} 

			set 
			{ 
				this.shippingPhone = value; 
			} 
		}
		[ServicePropertyInfos(Order = 26)]
        public string ShippingAddressStreet 
		{ 
			get 
			{ 
				return this.shippingAddressStreet; 
			} 

			set 
			{ 
				this.shippingAddressStreet = value; 
			} 
		}
		[ServicePropertyInfos(Order = 27)]
        public string ShippingAddressOtherInfo 
		{ 
			get 
			{ 
				return this.shippingAddressOtherInfo; 
			} 

			set 
			{ 
				this.shippingAddressOtherInfo = value; 
			} 
		}
		[ServicePropertyInfos(Order = 31)]
        public string ShippingZipCode 
		{ 
			get 
			{ 
				return this.shippingZipCode; 
			} 

			set 
			{ 
				this.shippingZipCode = value; 
			} 
		}
		[ServicePropertyInfos(Order = 32)]
        public string ShippingCity 
		{ 
			get 
			{ 
				return this.shippingCity; 
			} 

			set 
			{ 
				this.shippingCity = value; 
			} 
		}
		[ServicePropertyInfos(Order = 33)]
        public string ShippingState 
		{ 
			get 
			{ 
				return this.shippingState; 
			} 

			set 
			{ 
				this.shippingState = value; 
			} 
		}
		[IgnoreServicePropertyInfos]
        public string ShippingStateName 
		{ 
			get 
			{ 
				return this.shippingStateName; 
			} 

			set 
			{ 
				this.shippingStateName = value; 
			} 
		}
		[ServicePropertyInfos(Order = 34)]
        public string ShippingCountryISOCode 
		{ 
			get 
			{ 
				return this.shippingCountryISOCode; 
			} 

			set 
			{ 
				this.shippingCountryISOCode = value; 
			} 
		}
		[ServicePropertyInfos(Order = 35)]
		[IgnoreServicePropertyInfos]
        public string ShippingCountryName 
		{ 
			get 
			{ 
				return this.shippingCountryName; 
			} 

			set 
			{ 
				this.shippingCountryName = value; 
			} 
		}
		/// <summary>
		/// As with BillingCountryID, this key is not serialized to XML, while the shipping ISO code
		/// and country name are.
		/// </summary>
		[IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int? ShippingCountryID
        {
            get
            {
                return shippingCountryID;
            }

            set
            {
                shippingCountryID = value;
            }
        }
		[ServicePropertyInfos(Order = 36)]
        public string SalesRepCode 
		{ 
			get 
			{ 
				return this.salesRepCode; 
			} 

			set 
			{ 
				this.salesRepCode = value; 
			} 
		}
		/// <summary>
		/// Three-state value: null is distinct from false and reads as "not given".
		/// SubscribeToSMSCampaign and CustomerAccount follow the same pattern.
		/// </summary>
		[ServicePropertyInfos(Order = 37)]
        public bool? SubscribeToNewletters 
		{ 
			get 
			{ 
				return this.subscribeToNewletters; 
			} 

			set 
			{ 
				this.subscribeToNewletters = value; 
			} 
		}
		[ServicePropertyInfos(Order = 38)]
        public bool? CustomerAccount
        {
            get
            {
                return customerAccount;
            }

            set
            {
                customerAccount = value;
            }
        }
		/// <summary>
		/// The public setter takes the concrete type and stores it as is, with no cast and no null
		/// check.
		/// </summary>
		[ServicePropertyInfos(Order = 39)]
        public CategoryEntity Category1 
		{ 
			get 
			{ 
				return this.category1; 
			} 

			set 
			{ 
				this.category1 = value; 
			} 
		}
        /// <summary>
        /// The interface setter casts to CategoryEntity. Any other ICategoryEntity implementation
        /// throws InvalidCastException, while null passes the cast and clears the field. Category2
        /// through Category4 behave the same way.
        /// </summary>
        ICategoryEntity IUserEntity.Category1
        {
            get
            {
                return category1;
            }

            set
            {
                this.category1 = (CategoryEntity) value;
            }
        }
		[ServicePropertyInfos(Order = 40)]
        public CategoryEntity Category2 
		{ 
			get 
			{ 
				return this.category2; 
			} 

			set 
			{ 
				this.category2 = value; 
			} 
		}
        ICategoryEntity IUserEntity.Category2
        {
            get
            {
                return category2;
            }

            set
            {
                this.category2 = (CategoryEntity) value;
            }
        }
		[ServicePropertyInfos(Order = 41)]
        public CategoryEntity Category3 
		{ 
			get 
			{ 
				return this.category3; 
			} 

			set 
			{ 
				this.category3 = value; 
			} 
		}
        ICategoryEntity IUserEntity.Category3
        {
            get
            {
                return category3;
            }

            set
            {
                this.category3 = (CategoryEntity) value;
            }
        }
		[ServicePropertyInfos(Order = 42)]
        public CategoryEntity Category4 
		{ 
			get 
			{ 
				return this.category4; 
			} 

			set 
			{ 
				this.category4 = value; 
			} 
		}
        ICategoryEntity IUserEntity.Category4
        {
            get
            {
                return category4;
            }

            set
            {
                this.category4 = (CategoryEntity) value;
            }
        }
		/// <summary>
		/// This is stored as free text. No language list or format is enforced here.
		/// </summary>
		[ServicePropertyInfos(Order = 43)]
        public string UserLanguage
        {
            get
            {
                return userLanguage;
            }

            set
            {
                userLanguage = value;
            }
        }

		/// <summary>
		/// Any int or null is accepted. No range is applied in this class.
		/// </summary>
		[ServicePropertyInfos(Order = 44)]
        public int? PriceIndex 
		{ 
			get 
			{ 
				return this.priceIndex; 
			} 

			set 
			{ 
				this.priceIndex = value; 
			} 
		}

		/// <summary>
		/// The value is stored exactly as given, with no range, sign or rounding rule. It is
		/// unrelated to DiscountCartItems, which has its own field, and neither is computed from
		/// the other.
		/// </summary>
		[ServicePropertyInfos(Order = 45)]
        public double? Discount 
		{ 
			get 
			{ 
				return this.discount; 
			} 

			set 
			{ 
				this.discount = value; 
			} 
		}

		[ServicePropertyInfos(Order = 46)]
        public string DiscountGridCode 
		{ 
			get 
			{ 
				return this.discountGridCode; 
			} 

			set 
			{ 
				this.discountGridCode = value; 
			} 
		}
		/// <summary>
		/// This date is excluded from the ordered service properties, while CreationDate (Order
		/// 124) is included. This class sets neither of them, so both stay null until a caller
		/// assigns them.
		/// </summary>
		[IgnoreServicePropertyInfos]
        public DateTime? LastUpdateDate 
		{ 
			get 
			{ 
				return this.lastUpdateDate; 
			} 

			set 
			{ 
				this.lastUpdateDate = value; 
			} 
		}
		[ServicePropertyInfos(Order = 55)]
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
		[ServicePropertyInfos(Order = 56)]
        public DateTime? BirthDate 
		{ 
			get 
			{ 
				return this.birthDate; 
			} 

			set 
			{ 
				this.birthDate = value; 
			} 
		}
		[ServicePropertyInfos(Order = 57)]
        public string Comments 
		{ 
			get 
			{ 
				return this.comments; 
			} 

			set 
			{ 
				this.comments = value; 
			} 
		}
		/// <summary>
		/// Negative or zero points are accepted, since the setter assigns without any bound.
		/// </summary>
		[ServicePropertyInfos(Order = 58)]
        public int? RewardPoints
        {
            get
            {
                return rewardPoints;
            }

            set
            {
                rewardPoints = value;
            }
        }
		[ServicePropertyInfos(Order = 59)]
        public bool? SubscribeToSMSCampaign 
		{ 
			get 
			{ 
				return this.subscribeToSMSCampaign; 
			} 

			set 
			{ 
				this.subscribeToSMSCampaign = value; 
			} 
		}
		[ServicePropertyInfos(Order = 60)]
        public string CustomFieldText1 
		{ 
			get 
			{ 
				return this.customFieldText1; 
			} 

			set 
			{ 
				this.customFieldText1 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 61)]
        public string CustomFieldText2 
		{ 
			get 
			{ 
				return this.customFieldText2; 
			} 

			set 
			{ 
				this.customFieldText2 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 62)]
        public string CustomFieldText3 
		{ 
			get 
			{ 
				return this.customFieldText3; 
			} 

			set 
			{ 
				this.customFieldText3 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 63)]
        public string CustomFieldText4 
		{ 
			get 
			{ 
				return this.customFieldText4; 
			} 

			set 
			{ 
				this.customFieldText4 = value; 
			} 
		}
		/// <summary>
		/// The numeric custom fields are nullable doubles, so a missing value (null) stays distinct
		/// from 0.
		/// </summary>
		[ServicePropertyInfos(Order = 64)]
        public double? CustomFieldNumeric1 
		{ 
			get 
			{ 
				return this.customFieldNumeric1; 
			} 

			set 
			{ 
				this.customFieldNumeric1 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 65)]
        public double? CustomFieldNumeric2 
		{ 
			get 
			{ 
				return this.customFieldNumeric2; 
			} 

			set 
			{ 
				this.customFieldNumeric2 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 66)]
        public DateTime? CustomFieldDate 
		{ 
			get 
			{ 
				return this.customFieldDate; 
			} 

			set 
			{ 
				this.customFieldDate = value; 
			} 
		}
		[ServicePropertyInfos(Order = 67)]
        public string CustomFieldTextInternal 
		{ 
			get 
			{ 
				return this.customFieldTextInternal; 
			} 

			set 
			{ 
				this.customFieldTextInternal = value; 
			} 
		}
		/// <summary>
		/// This has a separate field from Discount. Setting either one leaves the other unchanged.
		/// </summary>
		[ServicePropertyInfos(Order = 68)]
        public double? DiscountCartItems
        {
            get
            {
                return discountCartItems;
            }

            set
            {
                this.discountCartItems = value;
            }
        }

		[IgnoreServicePropertyInfos]
		[ServicePropertyInfos(Order = 69)]
		public string CustomerFamily
		{
			get
			{
				return customerFamily;
			}

			set
			{
				this.customerFamily = value;
			}
		}

		/// <summary>
		/// The explicit IUserEntity.TaxClass setter routes through this setter, so any logic added
		/// here also applies to interface callers.
		/// </summary>
		[ServicePropertyInfos(Order = 70)]
        public TaxClassEntity TaxClass 
		{ 
			get 
			{ 
				return this.taxClass; 
			} 

			set 
			{ 
				this.taxClass = value; 
			} 
		}
		/// <summary>
		/// Holds 0–255 or null. A byte cannot store anything outside that range.
		/// </summary>
		[ServicePropertyInfos(Order = 72)]
        public byte? UserTypology
        {
            get
            {
                return userTypology;
            }

            set
            {
                userTypology = value;
            }
        }
		[ServicePropertyInfos(Order = 73)]
        public string LegalForm 
		{ 
			get 
			{ 
				return this.legalForm; 
			} 

			set 
			{ 
				this.legalForm = value; 
			} 
		}
		[ServicePropertyInfos(Order = 74)]
        public string NAFCode 
		{ 
			get 
			{ 
				return this.nAFCode; 
			} 

			set 
			{ 
				this.nAFCode = value; 
			} 
		}

		/// <summary>
		/// The jump from Order 74 to 100 opens the block that holds the source, the combined
		/// address strings, the address lines, the customer code, the custom fields, the password
		/// and the creation date.
		/// </summary>
		[ServicePropertyInfos(Order = 100)]
        public string Source 
		{ 
			get 
			{ 
				return this.source; 
			} 

			set 
			{ 
				this.source = value; 
			} 
		}
		/// <summary>
		/// The getter returns exactly what was set. The value is never built from
		/// BillingAddressL1–L4 or the street parts, and setting it does not split it into them.
		/// </summary>
		[ServicePropertyInfos(Order = 101)]
        public string BillingAddress 
		{ 
			get 
			{ 
				return this.billingAddress; 
			} 

			set 
			{ 
				this.billingAddress = value;
			} 
		}
		[ServicePropertyInfos(Order = 102)]
        public string BillingAddressL1 
		{ 
			get 
			{ 
				return this.billingAddressL1; 
			} 

			set 
			{ 
				this.billingAddressL1 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 103)]
        public string BillingAddressL2 
		{ 
			get 
			{ 
				return this.billingAddressL2; 
			} 

			set 
			{ 
				this.billingAddressL2 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 104)]
        public string BillingAddressL3 
		{ 
			get 
			{ 
				return this.billingAddressL3; 
			} 

			set 
			{ 
				this.billingAddressL3 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 105)]
        public string BillingAddressL4 
		{ 
			get 
			{ 
				return this.billingAddressL4; 
			} 

			set 
			{ 
				this.billingAddressL4 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 106)]
        public string ShippingAddress 
		{ 
			get 
			{ 
				return this.shippingAddress; 
			} 

			set 
			{ 
				this.shippingAddress = value; 
			} 
		}
		[ServicePropertyInfos(Order = 107)]
        public string ShippingAddressL1 
		{ 
			get 
			{ 
				return this.shippingAddressL1; 
			} 

			set 
			{ 
				this.shippingAddressL1 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 108)]
        public string ShippingAddressL2 
		{ 
			get 
			{ 
				return this.shippingAddressL2; 
			} 

			set 
			{ 
				this.shippingAddressL2 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 109)]
        public string ShippingAddressL3 
		{ 
			get 
			{ 
				return this.shippingAddressL3; 
			} 

			set 
			{ 
				this.shippingAddressL3 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 110)]
        public string ShippingAddressL4 
		{ 
			get 
			{ 
				return this.shippingAddressL4; 
			} 

			set 
			{ 
				this.shippingAddressL4 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 111)]
        public string CustomerCode 
		{ 
			get 
			{ 
				return this.customerCode; 
			} 

			set 
			{ 
				this.customerCode = value; 
			} 
		}
		[ServicePropertyInfos(Order = 112)]
        public string CustomField1 
		{ 
			get 
			{ 
				return this.customField1; 
			} 

			set 
			{ 
				this.customField1 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 113)]
        public string CustomField2 
		{ 
			get 
			{ 
				return this.customField2; 
			} 

			set 
			{ 
				this.customField2 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 114)]
        public string CustomField3 
		{ 
			get 
			{ 
				return this.customField3; 
			} 

			set 
			{ 
				this.customField3 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 115)]
        public string CustomField4 
		{ 
			get 
			{ 
				return this.customField4; 
			} 

			set 
			{ 
				this.customField4 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 116)]
        public string CustomField5 
		{ 
			get 
			{ 
				return this.customField5; 
			} 

			set 
			{ 
				this.customField5 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 117)]
        public string CustomField6 
		{ 
			get 
			{ 
				return this.customField6; 
			} 

			set 
			{ 
				this.customField6 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 118)]
        public string CustomField7 
		{ 
			get 
			{ 
				return this.customField7; 
			} 

			set 
			{ 
				this.customField7 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 119)]
        public string CustomField8 
		{ 
			get 
			{ 
				return this.customField8; 
			} 

			set 
			{ 
				this.customField8 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 120)]
        public string CustomField9 
		{ 
			get 
			{ 
				return this.customField9; 
			} 

			set 
			{ 
				this.customField9 = value; 
			} 
		}
		[ServicePropertyInfos(Order = 121)]
        public string CustomField10 
		{ 
			get 
			{ 
				return this.customField10; 
			} 

			set 
			{ 
				this.customField10 = value; 
			} 
		}

		[ServicePropertyInfos(Order = 123)]
        public string Password 
		{ 
			get 
			{ 
				return this.password; 
			} 

			set 
			{ 
				this.password = value; 
			} 
		}
		[ServicePropertyInfos(Order = 124)]
        public DateTime? CreationDate 
		{ 
			get 
			{ 
				return this.creationDate;
			} 

			set 
			{ 
				this.creationDate = value;
			} 
		}

		/// <summary>
		/// These four address-detail properties are excluded from the ordered service properties.
		/// They have no XmlIgnore, though, so as public read/write properties they still take part
		/// in XML serialization.
		/// </summary>
		[IgnoreServicePropertyInfos]
        public string BillingAddressBuilding 
		{ 
			get 
			{ 
				return this.billingAddressBuilding; 
			} 

			set 
			{ 
				this.billingAddressBuilding = value; 
			} 
		}
		[IgnoreServicePropertyInfos]
        public string BillingAddressFloor 
		{ 
			get 
			{ 
				return this.billingAddressFloor; 
			} 

			set 
			{ 
				this.billingAddressFloor = value; 
			} 
		}
		[IgnoreServicePropertyInfos]
        public string ShippingAddressBuilding 
		{ 
			get 
			{ 
				return this.shippingAddressBuilding;
			} 

			set 
			{ 
				this.shippingAddressBuilding = value; 
			} 
		}
		/// <summary>
		/// Reads and writes the shippingAddressAppart field, so this is the only property that
		/// exposes it.
		/// </summary>
		[IgnoreServicePropertyInfos]
        public string ShippingAddressFloor 
		{ 
			get 
			{ 
				return this.shippingAddressAppart; 
			} 

			set 
			{ 
				this.shippingAddressAppart = value; 
			} 
		}

        /// <summary>
        /// Because the constructor is internal, only code in this assembly (or one it grants access
        /// to) can construct a user directly.
        /// </summary>
        internal UserEntity()
        {
            // Email is inherited and starts as a single space, not null, so reading it on a new
            // instance yields a non-null, non-empty string.
            this.Email = " ";
            // Giving each nested entity a blank instance means the getters and the interface
            // getters return objects, not null, right after construction.
            this.Category1 = new CategoryEntity();
            this.Category2 = new CategoryEntity();
            this.Category3 = new CategoryEntity();
            this.Category4 = new CategoryEntity();
            this.taxClass = new TaxClassEntity();
            // The catalog access list is created here and copied in Clone, and the property setter and
            // AddCataglogAccessValue assume it exists. If it became null, both would throw a
            // NullReferenceException.
            catalogAccessValues = new List<CatalogAccessValueEntity>();
        }

        /// <summary>
        /// The setter goes through the public TaxClass property instead of the field. The cast
        /// throws InvalidCastException for any other ITaxClassEntity type and passes null through.
        /// </summary>
        ITaxClassEntity IUserEntity.TaxClass
        {
            get
            {
                return taxClass;
            }

            set
            {
                this.TaxClass = (TaxClassEntity) value;
            }
        }

        /// <summary>
        /// Only the catalog access entries are disposed here. The categories and the tax class are
        /// not. The finally block makes base.ExpliciteDispose run even if disposing an entry
        /// throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // The constructor and Clone both assign the list, so the null check only matters
                // if some other path leaves it unset.
                if (catalogAccessValues != null)
                {
                    CollectionUtils.DisposeAll<CatalogAccessValueEntity>(catalogAccessValues);
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// The concrete array is returned through array covariance as ICatalogAccessValueEntity[],
        /// so every interface read also allocates a new array.
        /// </summary>
        ICatalogAccessValueEntity[] IUserEntity.CatalogAccessValues
        {
            get { return this.CatalogAccessValues; }
        }

        [XmlArray("CatalogAccessValues"), XmlArrayItem("CatalogAccessValue")]
        [IgnoreServicePropertyInfos]
        public CatalogAccessValueEntity[] CatalogAccessValues
        {
            get
            {
                // ToArray copies the list on every call. Reordering or replacing items in the
                // returned array leaves the entity unchanged, but the entries themselves are the
                // same objects the list holds.
                return catalogAccessValues.ToArray();
            }

            set
            {
                // The old entries are cleared and disposed before the new ones are added. If value
                // contains an entry that was already in the list, for example an array taken from
                // the getter, that entry is disposed and then stored again. Afterwards the list
                // holds exactly the elements of value, in the same order.
                CollectionUtils.ClearAndDispose<CatalogAccessValueEntity>(catalogAccessValues);
                // A null value makes AddRange throw ArgumentNullException after the previous
                // entries are already gone, leaving the list empty.
                catalogAccessValues.AddRange(value);
            }
        }

        public void AddCataglogAccessValue(CatalogAccessValueEntity catalogAccessValueEntity)
        {
            // Appends without any null or duplicate check. Adding the same entry twice makes it
            // appear twice in the getter's array.
            this.catalogAccessValues.Add(catalogAccessValueEntity);
        }


        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the same category objects, tax
        /// class and catalog access entries as the original, held in its own list, so disposing either one also disposes the
        /// catalog access entries seen by the other.
        /// </summary>
        public Object Clone()
        {
            // MemberwiseClone copies every field reference, including the base class's fields and
            // the list reference itself.
            UserEntity clone = (UserEntity)this.MemberwiseClone();
            // Without this line both objects would share one List. For example, with two entries
            // in the original, calling AddCataglogAccessValue on the clone would make the original
            // report three. With the new list, the original still reports two.
            clone.catalogAccessValues = new List<CatalogAccessValueEntity>(this.catalogAccessValues);
            // The result is typed Object to satisfy ICloneable, so callers cast it back to
            // UserEntity.
            return clone;
        }
	}
}
