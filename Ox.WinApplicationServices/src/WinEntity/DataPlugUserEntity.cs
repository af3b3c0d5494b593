/*
 * Holds a user record that extends UserEntity with extra per-user values, most of them kept out of
 * XML serialization, and exposes ValnetiaID as another name for the inherited OxId. Two operations
 * work on the inherited contact, address, category, pricing and custom fields. IsDifferent reports
 * whether another entity carries any non-empty value that differs from this one. Merge fills this
 * entity's empty fields from another entity and never overwrites a value already present. Both
 * read the shared inherited properties directly, so Category1 to Category4 and TaxClass must be
 * non-null on this entity before either is called.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;

namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// The XmlRoot attribute names the root element "User" when this type is serialized with
    /// XmlSerializer. Members marked XmlIgnore are skipped by that serializer, so they keep their
    /// values only while the object stays in memory or travels by another route.
    /// </summary>
    [Serializable]
    [ServiceValidator( typeof( Ox.CommonApplicationServices.UserValidator ) )]
    [ProviderMemberNameEntity( typeof( ResourceMemberNameEntity ) )]
    [XmlRoot( "User" )]
    public class DataPlugUserEntity : UserEntity, IDataPlugUserEntity
    {
        /// <summary>
        /// These are backing fields for the extra properties below. All value-type fields start at
        /// zero and the reference-type fields start at null, so a new entity has Id 0 and no
        /// external identifier.
        /// </summary>
        private int id;
        private string externalID;
        private string accountNumber;
        private int imported_contacts;
        private int updated_contacts;
        /// <summary>
        /// This field belongs only to this class: it backs the PriceCategory that hides the base
        /// member, so the base class's own PriceCategory value is stored elsewhere and is
        /// unaffected.
        /// </summary>
        private short priceCategory = 0;
        private int salesRepCounter = 0;
        private string accessRights;
        /// <summary>
        /// Nullable, so null means "not set" as distinct from false. It backs the TemporaryEmail
        /// that hides the base member.
        /// </summary>
        private bool? temporaryEmail;

        /// <summary>
        /// updatedByAppID and appID are plain stored strings, excluded from XML. Neither is read by
        /// IsDifferent or Merge.
        /// </summary>
        private string updatedByAppID;
        private string appID;

        /// <summary>
        /// This is a plain pass-through to appID with no validation; null and empty are both
        /// accepted.
        /// </summary>
        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string AppID
        {
            get { return appID; }
            set { appID = value; }
        }

        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public string UpdatedByAppID
        {
            get
            {
                return updatedByAppID;
            }
            set
            {
                updatedByAppID = value;
            }
        }

        /// <summary>
        /// This is a plain counter with no range check, so a caller can store a negative value. It
        /// is excluded from XML and is not compared or merged.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Updated_contacts
        {
            get
            {
                return updated_contacts;
            }
            set
            {
                updated_contacts = value;
            }
        }

        /// <summary>
        /// This works like Updated_contacts: it is a stored int with no checks that IsDifferent and
        /// Merge both ignore.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Imported_contacts
        {
            get
            {
                return imported_contacts;
            }
            set
            {
                imported_contacts = value;
            }
        }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string AccountNumber
        {
            get
            {
                return accountNumber;
            }
            set
            {
                accountNumber = value;
            }
        }

        /// <summary>
        /// This Id is separate from the inherited OxId that ValnetiaID exposes; the two are never
        /// synchronized here.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// ExternalID is excluded from XML but, unlike its neighbours, carries no
        /// IgnoreServicePropertyInfos attribute. IsDifferent compares it, but Merge does not fill
        /// it.
        /// </summary>
        [XmlIgnore]
        public string ExternalID
        {
            get
            {
                return externalID;
            }
            set
            {
                externalID = value;
            }
        }


        /// <summary>
        /// This hides the base ValnetiaID with the new modifier and forwards both get and set to
        /// OxId. Code holding the object through a base-class reference reaches the base member
        /// instead, not this alias.
        /// </summary>
        [XmlIgnore]
        [ServicePropertyInfos( Order = 39 )]
        public new int? ValnetiaID
        {
            get
            {
                return OxId;
            }
            set
            {
                OxId = value;
            }
        }


        /// <summary>
        /// This value is computed on every read and has no setter. It shifts the zero-based
        /// PriceIndex up by one for display.
        /// </summary>
        public int? PriceIndexDisplay
        {
            get
            {
                // For example, PriceIndex 0 gives 1 and PriceIndex 4 gives 5. A null PriceIndex
                // stays null instead of becoming 1.
                return ( PriceIndex != null ) ? PriceIndex + 1 : PriceIndex;
            }
        }


        /// <summary>
        /// The new modifier hides the base PriceCategory. Reads and writes through this type use
        /// the priceCategory field, so a value set here is not visible through a UserEntity
        /// reference.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public new short PriceCategory
        {
            get
            {
                return priceCategory;
            }
            set
            {
                priceCategory = value;
            }
        }

        /// <summary>
        /// This is a stored counter with no bounds, excluded from XML and from comparison and
        /// merging.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int SalesRepCounter
        {
            get { return salesRepCounter; }
            set { salesRepCounter = value; }
        }

        /// <summary>
        /// AccessRights is compared by IsDifferent with a special rule, but Merge never fills it.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string AccessRights
        {
            get { return accessRights; }
            set { accessRights = value; }
        }

        /// <summary>
        /// This hides the base TemporaryEmail with a separate nullable field. Values set through
        /// one type are therefore not seen through the other.
        /// </summary>
        [XmlIgnore]
        [IgnoreServicePropertyInfos]
        public new bool? TemporaryEmail
        {
            get { return temporaryEmail; }
            set { temporaryEmail = value; }
        }

        /// <summary>
        /// The constructor adds nothing to base construction, so every field here keeps its default
        /// value.
        /// </summary>
        public DataPlugUserEntity()
            : base()
        {
        }

        #region IDataPlugUserEntity Members

        /// <summary>
        /// This returns true as soon as it finds a field where sourceEntity holds a meaningful
        /// value that differs from this entity's. It returns false when every such field matches. A
        /// source value that is null (or empty, for strings) is treated as "no information" and
        /// never counts as a change. The checks run in sequence, so the first difference found
        /// decides the result and later fields are not examined.
        /// </summary>
        public bool IsDifferent( IDataPlugUserEntity sourceEntity )
        {
            // This is the pattern used for string fields. For example, if this.BillingAddress is
            // "1 Main St" and the source has "", no change is reported. If the source has "2 Main
            // St", the method returns true. String != is case-sensitive, so "Paris" and "paris"
            // differ.
            if ( this.BillingAddress != sourceEntity.BillingAddress && !sourceEntity.BillingAddress.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressL1 != sourceEntity.BillingAddressL1 && !sourceEntity.BillingAddressL1.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressL2 != sourceEntity.BillingAddressL2 && !sourceEntity.BillingAddressL2.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressL3 != sourceEntity.BillingAddressL3 && !sourceEntity.BillingAddressL3.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressL4 != sourceEntity.BillingAddressL4 && !sourceEntity.BillingAddressL4.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressFloor != sourceEntity.BillingAddressFloor && !sourceEntity.BillingAddressFloor.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressBuilding != sourceEntity.BillingAddressBuilding && !sourceEntity.BillingAddressBuilding.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressStreet != sourceEntity.BillingAddressStreet && !sourceEntity.BillingAddressStreet.IsNullOrEmpty() ) return true;
            if ( this.BillingAddressOtherInfo != sourceEntity.BillingAddressOtherInfo && !sourceEntity.BillingAddressOtherInfo.IsNullOrEmpty() ) return true;
            if ( this.BillingPhone != sourceEntity.BillingPhone && !sourceEntity.BillingPhone.IsNullOrEmpty() ) return true;
            if ( this.BillingCellPhone != sourceEntity.BillingCellPhone && !sourceEntity.BillingCellPhone.IsNullOrEmpty() ) return true;
            if ( this.BillingCity != sourceEntity.BillingCity && !sourceEntity.BillingCity.IsNullOrEmpty() ) return true;
            if ( this.BillingCountryISOCode != sourceEntity.BillingCountryISOCode && !sourceEntity.BillingCountryISOCode.IsNullOrEmpty() ) return true;
            if ( this.BillingFax != sourceEntity.BillingFax && !sourceEntity.BillingFax.IsNullOrEmpty() ) return true;
            if ( this.BillingState != sourceEntity.BillingState && !sourceEntity.BillingState.IsNullOrEmpty() ) return true;
            if ( this.BillingZipCode != sourceEntity.BillingZipCode && !sourceEntity.BillingZipCode.IsNullOrEmpty() ) return true;
            // Names, email, company and VAT number use the same rule: an empty source value never
            // reports a change.
            if ( this.FirstName != sourceEntity.FirstName && !sourceEntity.FirstName.IsNullOrEmpty() ) return true;
            if ( this.Email != sourceEntity.Email && !sourceEntity.Email.IsNullOrEmpty() ) return true;
            if ( this.Company != sourceEntity.Company && !sourceEntity.Company.IsNullOrEmpty() ) return true;
            if ( this.VATNumber != sourceEntity.VATNumber && !sourceEntity.VATNumber.IsNullOrEmpty() ) return true;
            if ( this.ShippingZipCode != sourceEntity.ShippingZipCode && !sourceEntity.ShippingZipCode.IsNullOrEmpty() ) return true;
            if ( this.ShippingState != sourceEntity.ShippingState && !sourceEntity.ShippingState.IsNullOrEmpty() ) return true;
            if ( this.ShippingPhone != sourceEntity.ShippingPhone && !sourceEntity.ShippingPhone.IsNullOrEmpty() ) return true;
            if ( this.ShippingLastName != sourceEntity.ShippingLastName && !sourceEntity.ShippingLastName.IsNullOrEmpty() ) return true;
            if ( this.ShippingFirstName != sourceEntity.ShippingFirstName && !sourceEntity.ShippingFirstName.IsNullOrEmpty() ) return true;
            if ( this.ShippingCountryISOCode != sourceEntity.ShippingCountryISOCode && !sourceEntity.ShippingCountryISOCode.IsNullOrEmpty() ) return true;
            if ( this.ShippingCompany != sourceEntity.ShippingCompany && !sourceEntity.ShippingCompany.IsNullOrEmpty() ) return true;
            if ( this.ShippingCity != sourceEntity.ShippingCity && !sourceEntity.ShippingCity.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddress != sourceEntity.ShippingAddress && !sourceEntity.ShippingAddress.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressL1 != sourceEntity.ShippingAddressL1 && !sourceEntity.ShippingAddressL1.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressL2 != sourceEntity.ShippingAddressL2 && !sourceEntity.ShippingAddressL2.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressL3 != sourceEntity.ShippingAddressL3 && !sourceEntity.ShippingAddressL3.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressL4 != sourceEntity.ShippingAddressL4 && !sourceEntity.ShippingAddressL4.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressFloor != sourceEntity.ShippingAddressFloor && !sourceEntity.ShippingAddressFloor.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressBuilding != sourceEntity.ShippingAddressBuilding && !sourceEntity.ShippingAddressBuilding.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressStreet != sourceEntity.ShippingAddressStreet && !sourceEntity.ShippingAddressStreet.IsNullOrEmpty() ) return true;
            if ( this.ShippingAddressOtherInfo != sourceEntity.ShippingAddressOtherInfo && !sourceEntity.ShippingAddressOtherInfo.IsNullOrEmpty() ) return true;
            if ( this.LastName != sourceEntity.LastName && !sourceEntity.LastName.IsNullOrEmpty() ) return true;
            // Category1 to Category4 are dereferenced on both entities without null checks, so
            // only their Name properties are compared and both objects must be present.
            if ( this.Category1.Name != sourceEntity.Category1.Name && !sourceEntity.Category1.Name.IsNullOrEmpty() ) return true;
            if ( this.Category2.Name != sourceEntity.Category2.Name && !sourceEntity.Category2.Name.IsNullOrEmpty() ) return true;
            if ( this.Category3.Name != sourceEntity.Category3.Name && !sourceEntity.Category3.Name.IsNullOrEmpty() ) return true;
            if ( this.Category4.Name != sourceEntity.Category4.Name && !sourceEntity.Category4.Name.IsNullOrEmpty() ) return true;
            if ( this.UserLanguage != sourceEntity.UserLanguage && !sourceEntity.UserLanguage.IsNullOrEmpty() ) return true;
            // Password is compared as a plain string value like the other text fields.
            if ( this.Password != sourceEntity.Password && !sourceEntity.Password.IsNullOrEmpty() ) return true;
            // Nullable fields use a null check instead of IsNullOrEmpty. A source value of 0 or
            // false still counts, so PriceIndex 2 against a source of 0 returns true, while
            // against null it does not.
            if ( this.PriceIndex != sourceEntity.PriceIndex && sourceEntity.PriceIndex != null ) return true;
            if ( this.CustomerAccount != sourceEntity.CustomerAccount && sourceEntity.CustomerAccount != null ) return true;
            if ( this.SubscribeToNewletters != sourceEntity.SubscribeToNewletters && sourceEntity.SubscribeToNewletters != null ) return true;
            if ( this.SubscribeToSMSCampaign != sourceEntity.SubscribeToSMSCampaign && sourceEntity.SubscribeToSMSCampaign != null ) return true;
            if ( this.SalesRepCode != sourceEntity.SalesRepCode && !sourceEntity.SalesRepCode.IsNullOrEmpty() ) return true;
            if ( this.Discount != sourceEntity.Discount && sourceEntity.Discount != null ) return true;
            if ( this.DiscountCartItems != sourceEntity.DiscountCartItems && sourceEntity.DiscountCartItems != null ) return true;
            if ( this.DiscountGridCode != sourceEntity.DiscountGridCode && !sourceEntity.DiscountGridCode.IsNullOrEmpty() ) return true;
            if ( this.ExternalID != sourceEntity.ExternalID && !sourceEntity.ExternalID.IsNullOrEmpty() ) return true;
            if ( this.Comments != sourceEntity.Comments && !sourceEntity.Comments.IsNullOrEmpty() ) return true;
            if ( this.RewardPoints != sourceEntity.RewardPoints && sourceEntity.RewardPoints != null ) return true;
            if ( this.BillingTitle != sourceEntity.BillingTitle && !sourceEntity.BillingTitle.IsNullOrEmpty() ) return true;
            if ( this.ShippingTitle != sourceEntity.ShippingTitle && !sourceEntity.ShippingTitle.IsNullOrEmpty() ) return true;
            if ( this.FiscalCode != sourceEntity.FiscalCode && !sourceEntity.FiscalCode.IsNullOrEmpty() ) return true;
            // BirthDate is handled as a nullable value, so only a source with a date set can
            // report a difference.
            if ( this.BirthDate != sourceEntity.BirthDate && sourceEntity.BirthDate != null ) return true;
            if ( this.CustomFieldText1 != sourceEntity.CustomFieldText1 && !sourceEntity.CustomFieldText1.IsNullOrEmpty() ) return true;
            if ( this.CustomFieldText2 != sourceEntity.CustomFieldText2 && !sourceEntity.CustomFieldText2.IsNullOrEmpty() ) return true;
            if ( this.CustomFieldText3 != sourceEntity.CustomFieldText3 && !sourceEntity.CustomFieldText3.IsNullOrEmpty() ) return true;
            if ( this.CustomFieldText4 != sourceEntity.CustomFieldText4 && !sourceEntity.CustomFieldText4.IsNullOrEmpty() ) return true;
            if ( this.CustomFieldNumeric1 != sourceEntity.CustomFieldNumeric1 && sourceEntity.CustomFieldNumeric1 != null ) return true;
            if ( this.CustomFieldNumeric2 != sourceEntity.CustomFieldNumeric2 && sourceEntity.CustomFieldNumeric2 != null ) return true;
            if ( this.CustomFieldDate != sourceEntity.CustomFieldDate && sourceEntity.CustomFieldDate != null ) return true;
            if ( this.CustomFieldTextInternal != sourceEntity.CustomFieldTextInternal && !sourceEntity.CustomFieldTextInternal.IsNullOrEmpty() ) return true;
            // Unlike the fields around it, the second test here is on the entity and not on the
            // field. Any difference in CustomerFamily therefore reports a change, including a
            // source value that is null or empty.
            if ( ( this.CustomerFamily != sourceEntity.CustomerFamily ) && ( sourceEntity != null ) )
            {
                return true;
            }
            // TaxClass is dereferenced on both sides, so both must be non-null. Only the tax class
            // name takes part in the comparison.
            if ( this.TaxClass.Name != sourceEntity.TaxClass.Name && !sourceEntity.TaxClass.Name.IsNullOrEmpty() ) return true;

            // UserTypology follows the nullable rule: a null source typology is ignored.
            if ( this.UserTypology != sourceEntity.UserTypology && sourceEntity.UserTypology != null )
                return true;
            if ( this.LegalForm != sourceEntity.LegalForm && !sourceEntity.LegalForm.IsNullOrEmpty() )
                return true;
            if ( this.NAFCode != sourceEntity.NAFCode && !sourceEntity.NAFCode.IsNullOrEmpty() )
                return true;
            if ( this.Source != sourceEntity.Source && !sourceEntity.Source.IsNullOrEmpty() )
                return true;

            // The ten generic custom fields follow the string rule, so an empty source value
            // leaves the result unchanged.
            if ( this.CustomField1 != sourceEntity.CustomField1 && !sourceEntity.CustomField1.IsNullOrEmpty() ) return true;
            if ( this.CustomField2 != sourceEntity.CustomField2 && !sourceEntity.CustomField2.IsNullOrEmpty() ) return true;
            if ( this.CustomField3 != sourceEntity.CustomField3 && !sourceEntity.CustomField3.IsNullOrEmpty() ) return true;
            if ( this.CustomField4 != sourceEntity.CustomField4 && !sourceEntity.CustomField4.IsNullOrEmpty() ) return true;
            if ( this.CustomField5 != sourceEntity.CustomField5 && !sourceEntity.CustomField5.IsNullOrEmpty() ) return true;
            if ( this.CustomField6 != sourceEntity.CustomField6 && !sourceEntity.CustomField6.IsNullOrEmpty() ) return true;
            if ( this.CustomField7 != sourceEntity.CustomField7 && !sourceEntity.CustomField7.IsNullOrEmpty() ) return true;
            if ( this.CustomField8 != sourceEntity.CustomField8 && !sourceEntity.CustomField8.IsNullOrEmpty() ) return true;
            if ( this.CustomField9 != sourceEntity.CustomField9 && !sourceEntity.CustomField9.IsNullOrEmpty() ) return true;
            if ( this.CustomField10 != sourceEntity.CustomField10 && !sourceEntity.CustomField10.IsNullOrEmpty() ) return true;

            // Access rights also count as different whenever they differ, even when the source
            // value is null or empty. The nested test then decides the result outright, so
            // CustomerCode below is compared only when the access rights are equal.
            if ( this.AccessRights != sourceEntity.AccessRights && sourceEntity != null )
            {
                // This is the one tolerated difference. If this entity has no rights and the
                // source holds the reset marker from InnerCatalogRightAccessHelper, the two are
                // treated as equivalent and the method returns false immediately.
                if ( this.AccessRights == null && sourceEntity.AccessRights == InnerCatalogRightAccessHelper.ResetAccessRight ) return false;
                else return true;
            }

            // CustomerCode is the last field checked, and it is reached only when no earlier field
            // reported a difference.
            if ( this.CustomerCode != sourceEntity.CustomerCode && !sourceEntity.CustomerCode.IsNullOrEmpty() ) return true;
            
            // This is reached only when every compared field either matches or has an empty source
            // value.
            return false;
        }
        #endregion

        /// <summary>
        /// This fills only the fields that are empty on this entity, taking the values from
        /// sourceEntity, so existing values always win. Nothing is returned; this entity is changed
        /// in place. Some fields compared by IsDifferent (ExternalID, AccessRights, CustomerCode)
        /// are not filled. The country and state name fields are filled here but never compared.
        /// resetTaxClass changes how TaxClass is handled, as described below.
        /// </summary>
        public void Merge( Ox.CommonApplicationServices.Contracts.IUserEntity sourceEntity, bool resetTaxClass )
        {
            if ( this.Email.IsNullOrEmpty() ) this.Email = sourceEntity.Email;
            if ( this.BillingAddressL1.IsNullOrEmpty() ) this.BillingAddressL1 = sourceEntity.BillingAddressL1;
            if ( this.BillingAddressL2.IsNullOrEmpty() ) this.BillingAddressL2 = sourceEntity.BillingAddressL2;
            if ( this.BillingAddressL3.IsNullOrEmpty() ) this.BillingAddressL3 = sourceEntity.BillingAddressL3;
            if ( this.BillingAddressL4.IsNullOrEmpty() ) this.BillingAddressL4 = sourceEntity.BillingAddressL4;
            if ( this.BillingAddress.IsNullOrEmpty() ) this.BillingAddress = sourceEntity.BillingAddress;
            if ( this.BillingAddressFloor.IsNullOrEmpty() ) this.BillingAddressFloor = sourceEntity.BillingAddressFloor;
            if ( this.BillingAddressBuilding.IsNullOrEmpty() ) this.BillingAddressBuilding = sourceEntity.BillingAddressBuilding;
            if ( this.BillingAddressStreet.IsNullOrEmpty() ) this.BillingAddressStreet = sourceEntity.BillingAddressStreet;
            if ( this.BillingAddressOtherInfo.IsNullOrEmpty() ) this.BillingAddressOtherInfo = sourceEntity.BillingAddressOtherInfo;
            if ( this.BillingPhone.IsNullOrEmpty() ) this.BillingPhone = sourceEntity.BillingPhone;
            if ( this.BillingCellPhone.IsNullOrEmpty() ) this.BillingCellPhone = sourceEntity.BillingCellPhone;
            if ( this.BillingCity.IsNullOrEmpty() ) this.BillingCity = sourceEntity.BillingCity;
            if ( this.BillingCountryISOCode.IsNullOrEmpty() ) this.BillingCountryISOCode = sourceEntity.BillingCountryISOCode;
            // The display names for country and state are merged alongside their ISO code and
            // state code fields. They are filled independently, so a code and its name can come
            // from different entities.
            if ( this.BillingCountryName.IsNullOrEmpty() ) this.BillingCountryName = sourceEntity.BillingCountryName;
            if ( this.BillingFax.IsNullOrEmpty() ) this.BillingFax = sourceEntity.BillingFax;
            if ( this.BillingState.IsNullOrEmpty() ) this.BillingState = sourceEntity.BillingState;
            if ( this.BillingStateName.IsNullOrEmpty() ) this.BillingStateName = sourceEntity.BillingStateName;
            if ( this.BillingZipCode.IsNullOrEmpty() ) this.BillingZipCode = sourceEntity.BillingZipCode;
            // A null source category is skipped. This entity's own category object is dereferenced
            // and must exist; only its Name is copied, not the object.
            if ( sourceEntity.Category1 != null && this.Category1.Name.IsNullOrEmpty() ) this.Category1.Name = sourceEntity.Category1.Name;
            if ( sourceEntity.Category2 != null && this.Category2.Name.IsNullOrEmpty() ) this.Category2.Name = sourceEntity.Category2.Name;
            if ( sourceEntity.Category3 != null && this.Category3.Name.IsNullOrEmpty() ) this.Category3.Name = sourceEntity.Category3.Name;
            if ( sourceEntity.Category4 != null && this.Category4.Name.IsNullOrEmpty() ) this.Category4.Name = sourceEntity.Category4.Name;
            if ( this.Company.IsNullOrEmpty() ) this.Company = sourceEntity.Company;
            if ( this.FirstName.IsNullOrEmpty() ) this.FirstName = sourceEntity.FirstName;
            if ( this.LastName.IsNullOrEmpty() ) this.LastName = sourceEntity.LastName;
            if ( this.Password.IsNullOrEmpty() ) this.Password = sourceEntity.Password;
            if ( this.ShippingAddress.IsNullOrEmpty() ) this.ShippingAddress = sourceEntity.ShippingAddress;
            if ( this.ShippingAddressL1.IsNullOrEmpty() ) this.ShippingAddressL1 = sourceEntity.ShippingAddressL1;
            if ( this.ShippingAddressL2.IsNullOrEmpty() ) this.ShippingAddressL2 = sourceEntity.ShippingAddressL2;
            if ( this.ShippingAddressL3.IsNullOrEmpty() ) this.ShippingAddressL3 = sourceEntity.ShippingAddressL3;
            if ( this.ShippingAddressL4.IsNullOrEmpty() ) this.ShippingAddressL4 = sourceEntity.ShippingAddressL4;
            if ( this.ShippingAddressFloor.IsNullOrEmpty() ) this.ShippingAddressFloor = sourceEntity.ShippingAddressFloor;
            if ( this.ShippingAddressBuilding.IsNullOrEmpty() ) this.ShippingAddressBuilding = sourceEntity.ShippingAddressBuilding;
            if ( this.ShippingAddressStreet.IsNullOrEmpty() ) this.ShippingAddressStreet = sourceEntity.ShippingAddressStreet;
            if ( this.ShippingAddressOtherInfo.IsNullOrEmpty() ) this.ShippingAddressOtherInfo = sourceEntity.ShippingAddressOtherInfo;
            if ( this.ShippingCity.IsNullOrEmpty() ) this.ShippingCity = sourceEntity.ShippingCity;
            if ( this.ShippingCompany.IsNullOrEmpty() ) this.ShippingCompany = sourceEntity.ShippingCompany;
            if ( this.ShippingCountryISOCode.IsNullOrEmpty() ) this.ShippingCountryISOCode = sourceEntity.ShippingCountryISOCode;
            if ( this.ShippingCountryName.IsNullOrEmpty() ) this.ShippingCountryName = sourceEntity.ShippingCountryName;
            if ( this.ShippingFirstName.IsNullOrEmpty() ) this.ShippingFirstName = sourceEntity.ShippingFirstName;
            if ( this.ShippingLastName.IsNullOrEmpty() ) this.ShippingLastName = sourceEntity.ShippingLastName;
            if ( this.ShippingPhone.IsNullOrEmpty() ) this.ShippingPhone = sourceEntity.ShippingPhone;
            if ( this.ShippingState.IsNullOrEmpty() ) this.ShippingState = sourceEntity.ShippingState;
            if ( this.ShippingStateName.IsNullOrEmpty() ) this.ShippingStateName = sourceEntity.ShippingStateName;
            if ( this.ShippingZipCode.IsNullOrEmpty() ) this.ShippingZipCode = sourceEntity.ShippingZipCode;
            if ( this.VATNumber.IsNullOrEmpty() ) this.VATNumber = sourceEntity.VATNumber;
            if ( this.UserLanguage.IsNullOrEmpty() ) this.UserLanguage = sourceEntity.UserLanguage;
            // Nullable fields are filled only when null, so a present value of 0 or false is kept.
            // For example, PriceIndex 0 here stays 0 even if the source has 3.
            if ( this.PriceIndex == null ) this.PriceIndex = sourceEntity.PriceIndex;
            if ( this.CustomerAccount == null ) this.CustomerAccount = sourceEntity.CustomerAccount;
            if ( this.SubscribeToNewletters == null ) this.SubscribeToNewletters = sourceEntity.SubscribeToNewletters;
            if ( this.SalesRepCode.IsNullOrEmpty() ) this.SalesRepCode = sourceEntity.SalesRepCode;
            if ( this.Discount == null ) this.Discount = sourceEntity.Discount;
            if ( this.DiscountGridCode.IsNullOrEmpty() ) this.DiscountGridCode = sourceEntity.DiscountGridCode;
            if ( this.ShippingTitle.IsNullOrEmpty() ) this.ShippingTitle = sourceEntity.ShippingTitle;
            if ( this.BillingTitle.IsNullOrEmpty() ) this.BillingTitle = sourceEntity.BillingTitle;
            if ( this.FiscalCode.IsNullOrEmpty() ) this.FiscalCode = sourceEntity.FiscalCode;
            if ( this.BirthDate == null ) this.BirthDate = sourceEntity.BirthDate;

            if ( this.Comments.IsNullOrEmpty() ) this.Comments = sourceEntity.Comments;
            if ( this.RewardPoints == null ) this.RewardPoints = sourceEntity.RewardPoints;
            if ( this.SubscribeToSMSCampaign == null ) this.SubscribeToSMSCampaign = sourceEntity.SubscribeToSMSCampaign;
            if ( this.DiscountCartItems == null ) this.DiscountCartItems = sourceEntity.DiscountCartItems;
            if ( this.CustomFieldText1.IsNullOrEmpty() ) this.CustomFieldText1 = sourceEntity.CustomFieldText1;
            if ( this.CustomFieldText2.IsNullOrEmpty() ) this.CustomFieldText2 = sourceEntity.CustomFieldText2;
            if ( this.CustomFieldText3.IsNullOrEmpty() ) this.CustomFieldText3 = sourceEntity.CustomFieldText3;
            if ( this.CustomFieldText4.IsNullOrEmpty() ) this.CustomFieldText4 = sourceEntity.CustomFieldText4;
            if ( this.CustomFieldNumeric1 == null ) this.CustomFieldNumeric1 = sourceEntity.CustomFieldNumeric1;
            if ( this.CustomFieldNumeric2 == null ) this.CustomFieldNumeric2 = sourceEntity.CustomFieldNumeric2;
            if ( this.CustomFieldDate == null ) this.CustomFieldDate = sourceEntity.CustomFieldDate;
            if ( this.CustomFieldTextInternal.IsNullOrEmpty() ) this.CustomFieldTextInternal = sourceEntity.CustomFieldTextInternal;
            // CustomerFamily is filled with the same empty-check rule, even though IsDifferent
            // compares it more strictly.
            if ( this.CustomerFamily.IsNullOrEmpty() ) this.CustomerFamily = sourceEntity.CustomerFamily;

            // With resetTaxClass set, any existing tax class is blanked instead of merged, and the
            // source's tax class is not read at all. If this.TaxClass is null, this branch is
            // skipped and the else-if below also does nothing, because it requires this.TaxClass
            // too.
            if ( resetTaxClass && this.TaxClass != null )
            {
                // En effet, un modèle d'import peut ne pas modifier la classe de taxe
                this.TaxClass.Name = null;
                // The identifier is cleared together with the name, so the object no longer refers
                // to any stored tax class.
                this.TaxClass.OxId = null;
            }
            else if ( this.TaxClass != null && sourceEntity.TaxClass != null )
            {
                // Only the name is taken from the source; this entity's OxId for the tax class is
                // left as it was.
                if ( this.TaxClass.Name.IsNullOrEmpty() ) this.TaxClass.Name = sourceEntity.TaxClass.Name;
            }

            // UserTypology is nullable and is filled only when null. The text fields that follow
            // use the empty-check rule.
            if ( this.UserTypology == null )
                this.UserTypology = sourceEntity.UserTypology;
            if ( this.LegalForm.IsNullOrEmpty() )
                this.LegalForm = sourceEntity.LegalForm;
            if ( this.NAFCode.IsNullOrEmpty() )
                this.NAFCode = sourceEntity.NAFCode;
            if ( this.Source.IsNullOrEmpty() )
                this.Source = sourceEntity.Source;

            // The generic custom fields are filled one by one, so a partly filled set keeps its
            // own values and takes the rest from the source.
            if ( this.CustomField1.IsNullOrEmpty() ) this.CustomField1 = sourceEntity.CustomField1;
            if ( this.CustomField2.IsNullOrEmpty() ) this.CustomField2 = sourceEntity.CustomField2;
            if ( this.CustomField3.IsNullOrEmpty() ) this.CustomField3 = sourceEntity.CustomField3;
            if ( this.CustomField4.IsNullOrEmpty() ) this.CustomField4 = sourceEntity.CustomField4;
            if ( this.CustomField5.IsNullOrEmpty() ) this.CustomField5 = sourceEntity.CustomField5;
            if ( this.CustomField6.IsNullOrEmpty() ) this.CustomField6 = sourceEntity.CustomField6;
            if ( this.CustomField7.IsNullOrEmpty() ) this.CustomField7 = sourceEntity.CustomField7;
            if ( this.CustomField8.IsNullOrEmpty() ) this.CustomField8 = sourceEntity.CustomField8;
            if ( this.CustomField9.IsNullOrEmpty() ) this.CustomField9 = sourceEntity.CustomField9;
            if ( this.CustomField10.IsNullOrEmpty() ) this.CustomField10 = sourceEntity.CustomField10;
        }

    }
}
