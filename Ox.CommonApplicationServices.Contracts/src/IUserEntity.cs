/*
 * Describes the full user record that add, import and update calls send and that every field
 * getter returns, grouped as billing, contact, shipping and other fields. It extends
 * IUserIdEntity, so Email comes with it as the key, and it is also IValnetiaEntity and ICloneable.
 * String fields can already be null, and value-typed fields are Nullable so they too can hold no
 * value.
 */
using System;

using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IUserEntity : IUserIdEntity, IValnetiaEntity, ICloneable
    {
        #region Billing fields

        /// <summary>
        /// Billing address exists here in two layouts: lines L1 to L4, and the single
        /// BillingAddress with its Floor, Building, Street and OtherInfo parts below.
        /// </summary>
        System.String BillingAddressL1 { get; set; }
        System.String BillingAddressL2 { get; set; }
        System.String BillingAddressL3 { get; set; }
        System.String BillingAddressL4 { get; set; }
        System.String BillingAddress { get; set; }
        System.String BillingAddressFloor { get; set; }
        System.String BillingAddressBuilding { get; set; }
        System.String BillingAddressStreet { get; set; }
        System.String BillingAddressOtherInfo { get; set; }

        System.String BillingPhone { get; set; }
        System.String BillingCellPhone { get; set; }
        System.String BillingCity { get; set; }
        /// <summary>
        /// Country appears three ways: ISO code, name and the nullable BillingCountryID. Nothing in
        /// this interface links the three values.
        /// </summary>
        System.String BillingCountryISOCode { get; set; }
        System.String BillingCountryName { get; set; }
        System.Int32? BillingCountryID { get; set; }

        System.String BillingFax { get; set; }
        System.String BillingState { get; set; }
        System.String BillingStateName { get; set; }
        System.String BillingZipCode { get; set; }

        #endregion

        #region Contact Additional Fields

        /// <summary>
        /// Categories are ICategoryEntity objects rather than strings, in four fixed slots.
        /// </summary>
        ICategoryEntity Category1 { get; set; }

        ICategoryEntity Category2 { get; set; }

        ICategoryEntity Category3 { get; set; }

        ICategoryEntity Category4 { get; set; }

        System.String Company { get; set; }

        System.String FirstName { get; set; }

        System.String LastName { get; set; }

        System.String Password { get; set; }

        #endregion

        #region Additionnal shipping addresses

        /// <summary>
        /// This single shipping address lives on the user itself. Stored address records use
        /// IUserShippingAddressEntity, whose fields drop the Shipping prefix.
        /// </summary>
        System.String ShippingAddress { get; set; }
        System.String ShippingAddressL1 { get; set; }
        System.String ShippingAddressL2 { get; set; }
        System.String ShippingAddressL3 { get; set; }
        System.String ShippingAddressL4 { get; set; }
        System.String ShippingAddressFloor { get; set; }
        System.String ShippingAddressBuilding { get; set; }
        System.String ShippingAddressStreet { get; set; }
        System.String ShippingAddressOtherInfo { get; set; }
        System.String ShippingCity { get; set; }
        System.String ShippingCompany { get; set; }
        System.String ShippingCountryISOCode { get; set; }
        System.String ShippingCountryName { get; set; }
        /// <summary>
        /// ShippingCountryID mirrors BillingCountryID as a nullable int beside the ISO code and
        /// name.
        /// </summary>
        System.Int32? ShippingCountryID { get; set; }

        System.String ShippingFirstName { get; set; }

        System.String ShippingLastName { get; set; }
        System.String ShippingPhone { get; set; }
        System.String ShippingState { get; set; }
        System.String ShippingStateName { get; set; }
        System.String ShippingZipCode { get; set; }

        #endregion

        #region Other fields

        System.String VATNumber { get; set; }
        
        System.String UserLanguage { get; set; }

        /// <summary>
        /// Nullable&lt;Int32&gt; is the same type as the Int32? used for the country ids.
        /// PriceIndex has its own get and update calls, 40140 and 40141.
        /// </summary>
        System.Nullable<Int32> PriceIndex { get; set; }

        System.Nullable<Boolean> CustomerAccount { get; set; }

        System.Nullable<Boolean> SubscribeToNewletters { get; set; }
        
        /// <summary>
        /// Stored as SalesRepCode, while the service calls are named UserGetSalesCodeRep and
        /// UserUpdateSalesCodeRep.
        /// </summary>
        System.String SalesRepCode { get; set; }

        System.Nullable<Double> Discount { get; set; }
        
        System.String DiscountGridCode { get; set; }
        
        /// <summary>
        /// LastUpdateDate is the only field of this group with no flag in IUserResetFieldsEntity.
        /// </summary>
        System.Nullable<DateTime> LastUpdateDate { get; set; }

        System.String ShippingTitle { get; set; }
        
        System.String BillingTitle { get; set; }
        
        System.String FiscalCode { get; set; }
        System.Nullable<DateTime> BirthDate { get; set; }

        System.String Comments { get; set; }

        System.Nullable<Int32> RewardPoints { get; set; }

        System.Nullable<Boolean> SubscribeToSMSCampaign { get; set; }

        System.Nullable<double> DiscountCartItems { get; set; }

        System.String CustomFieldText1 { get; set; }

        System.String CustomFieldText2 { get; set; }

        System.String CustomFieldText3 { get; set; }

        System.String CustomFieldText4 { get; set; }

        System.Nullable<double> CustomFieldNumeric1 { get; set; }

        System.Nullable<double> CustomFieldNumeric2 { get; set; }

        System.Nullable<DateTime> CustomFieldDate { get; set; }
        
        System.String CustomFieldTextInternal { get; set; }

        System.String CustomerFamily { get; set; }

        /// <summary>
        /// byte? limits UserTypology to 0 through 255, or null.
        /// </summary>
        System.Nullable<byte> UserTypology { get; set; }

        System.String LegalForm { get; set; }

        System.String NAFCode { get; set; }

        System.String CustomField1 { get; set; }

        System.String CustomField2 { get; set; }

        System.String CustomField3 { get; set; }

        System.String CustomField4 { get; set; }

        System.String CustomField5 { get; set; }

        System.String CustomField6 { get; set; }

        System.String CustomField7 { get; set; }

        System.String CustomField8 { get; set; }

        System.String CustomField9 { get; set; }

        System.String CustomField10 { get; set; }
        
        System.Nullable<DateTime> CreationDate { get; set; }

        /// <summary>
        /// Typed ITaxClassEntity, which is a different interface from ItaxEntity.
        /// </summary>
        ITaxClassEntity TaxClass { get; set; }

        /// <summary>
        /// Get-only: callers can change the array's elements but cannot assign a new array.
        /// IUserResetFieldsEntity has no flag for it.
        /// </summary>
        ICatalogAccessValueEntity[] CatalogAccessValues { get; }

        System.String Source { get; set; }

        System.String CustomerCode { get; set; }

        

        #endregion
    }
}
