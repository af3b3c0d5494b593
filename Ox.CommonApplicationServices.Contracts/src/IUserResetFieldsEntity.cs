/*
 * Holds one bool? flag per user field, named after the matching IUserEntity property whatever that
 * field's own type is. It covers every IUserEntity property except Email, BillingAddress,
 * BillingAddressL1 to L4, LastUpdateDate and CatalogAccessValues. It extends only IValnetiaEntity,
 * not IUserIdEntity, so it has no Email of its own. Each flag can be true, false or null.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IUserResetFieldsEntity : IValnetiaEntity
    {
        #region Billing fields

        /// <summary>
        /// Billing flags start at the part-based layout. Unlike shipping, the billing lines L1 to
        /// L4 and the single BillingAddress have no flag.
        /// </summary>
        System.Nullable<bool> BillingAddressFloor { get; set; }
        System.Nullable<bool> BillingAddressBuilding { get; set; }
        System.Nullable<bool> BillingAddressStreet { get; set; }
        System.Nullable<bool> BillingAddressOtherInfo { get; set; }
        System.Nullable<bool> BillingPhone { get; set; }
        System.Nullable<bool> BillingCellPhone { get; set; }
        System.Nullable<bool> BillingCity { get; set; }

        System.Nullable<bool> BillingCountryISOCode { get; set; }

        System.Nullable<bool> BillingCountryName { get; set; }

        /// <summary>
        /// This flag is bool? even though BillingCountryID itself is an int?, because flag types
        /// here never follow the data type.
        /// </summary>
        System.Nullable<bool> BillingCountryID { get; set; }

        System.Nullable<bool> BillingFax { get; set; }

        System.Nullable<bool> BillingState { get; set; }

        System.Nullable<bool> BillingStateName { get; set; }

        System.Nullable<bool> BillingZipCode { get; set; }

        #endregion

        #region Contact Additional Fields

        /// <summary>
        /// One bool? per category slot, although each slot in IUserEntity holds an ICategoryEntity
        /// object.
        /// </summary>
        System.Nullable<bool> Category1 { get; set; }

        System.Nullable<bool> Category2 { get; set; }

        System.Nullable<bool> Category3 { get; set; }

        System.Nullable<bool> Category4 { get; set; }

        System.Nullable<bool> Company { get; set; }

        System.Nullable<bool> FirstName { get; set; }

        System.Nullable<bool> LastName { get; set; }

        System.Nullable<bool> Password { get; set; }

        #endregion

        #region Additionnal shipping addresses

        /// <summary>
        /// Shipping flags include ShippingAddress and ShippingAddressL1 to L4, the same fields
        /// whose billing counterparts have no flag.
        /// </summary>
        System.Nullable<bool> ShippingAddress { get; set; }
        System.Nullable<bool> ShippingAddressL1 { get; set; }
        System.Nullable<bool> ShippingAddressL2 { get; set; }
        System.Nullable<bool> ShippingAddressL3 { get; set; }
        System.Nullable<bool> ShippingAddressL4 { get; set; }
        System.Nullable<bool> ShippingAddressFloor { get; set; }
        System.Nullable<bool> ShippingAddressBuilding { get; set; }
        System.Nullable<bool> ShippingAddressStreet { get; set; }
        System.Nullable<bool> ShippingAddressOtherInfo { get; set; }
        System.Nullable<bool> ShippingCity { get; set; }
        System.Nullable<bool> ShippingCompany { get; set; }

        System.Nullable<bool> ShippingCountryISOCode { get; set; }

        System.Nullable<bool> ShippingCountryName { get; set; }

        System.Nullable<bool> ShippingCountryID { get; set; }

        System.Nullable<bool> ShippingFirstName { get; set; }

        System.Nullable<bool> ShippingLastName { get; set; }
        System.Nullable<bool> ShippingPhone { get; set; }

        System.Nullable<bool> ShippingState { get; set; }

        System.Nullable<bool> ShippingStateName { get; set; }

        System.Nullable<bool> ShippingZipCode { get; set; }

        #endregion

        #region Other fields

        System.Nullable<bool> VATNumber { get; set; }
        
        System.Nullable<bool> UserLanguage { get; set; }

        System.Nullable<bool> PriceIndex { get; set; }

        System.Nullable<bool> CustomerAccount { get; set; }

        System.Nullable<bool> SubscribeToNewletters { get; set; }

        System.Nullable<bool> SalesRepCode { get; set; }

        /// <summary>
        /// Discount and DiscountCartItems are doubles in IUserEntity, but here they are plain flags
        /// like every other property.
        /// </summary>
        System.Nullable<bool> Discount { get; set; }

        System.Nullable<bool> DiscountGridCode { get; set; }

        /// <summary>
        /// ShippingTitle and BillingTitle sit among the other fields here, as they do in
        /// IUserEntity, rather than in the billing or shipping groups.
        /// </summary>
        System.Nullable<bool> ShippingTitle { get; set; }
        
        System.Nullable<bool> BillingTitle { get; set; }
        
        System.Nullable<bool> FiscalCode { get; set; }

        System.Nullable<bool> BirthDate { get; set; }

        System.Nullable<bool> Comments { get; set; }

        System.Nullable<bool> RewardPoints { get; set; }

        System.Nullable<bool> SubscribeToSMSCampaign { get; set; }

        System.Nullable<bool> DiscountCartItems { get; set; }

        System.Nullable<bool> CustomFieldText1 { get; set; }
        
        System.Nullable<bool> CustomFieldText2 { get; set; }
        
        System.Nullable<bool> CustomFieldText3 { get; set; }
        
        System.Nullable<bool> CustomFieldText4 { get; set; }
        
        System.Nullable<bool> CustomFieldNumeric1 { get; set; }

        System.Nullable<bool> CustomFieldNumeric2 { get; set; }
        
        System.Nullable<bool> CustomFieldDate { get; set; }
        
        System.Nullable<bool> CustomFieldTextInternal { get; set; }

        System.Nullable<bool> CustomerFamily { get; set; }
        
        System.Nullable<bool> UserTypology { get; set; }

        System.Nullable<bool> LegalForm { get; set; }
        
        System.Nullable<bool> NAFCode { get; set; }
        
        System.Nullable<bool> CustomField1 { get; set; }
        
        System.Nullable<bool> CustomField2 { get; set; }
        
        System.Nullable<bool> CustomField3 { get; set; }
        
        System.Nullable<bool> CustomField4 { get; set; }
        
        System.Nullable<bool> CustomField5 { get; set; }
        
        System.Nullable<bool> CustomField6 { get; set; }
        
        System.Nullable<bool> CustomField7 { get; set; }
        
        System.Nullable<bool> CustomField8 { get; set; }
        
        System.Nullable<bool> CustomField9 { get; set; }
        
        System.Nullable<bool> CustomField10 { get; set; }

        /// <summary>
        /// CreationDate has a flag, while LastUpdateDate, the other date stamp in IUserEntity, has
        /// none.
        /// </summary>
        System.Nullable<bool> CreationDate { get; set; }

        /// <summary>
        /// The TaxClass flag covers a field typed ITaxClassEntity.
        /// </summary>
        System.Nullable<bool> TaxClass { get; set; }

        System.Nullable<bool> Source { get; set; }

        /// <summary>
        /// This is the last flag. The get-only CatalogAccessValues array of IUserEntity has no flag
        /// here, so a field added to IUserEntity needs a same-named bool? added here to be covered.
        /// </summary>
        System.Nullable<bool> CustomerCode { get; set; }
        #endregion
    }
}
