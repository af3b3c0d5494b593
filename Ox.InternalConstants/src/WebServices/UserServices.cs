/*
 * Holds user account keys as const strings whose values spell their names, used as
 * UserServices.UserGet and similar rather than as literals. Apart from the whole-record Add,
 * Update, Import, Get and Delete keys, each UserGet key except UserGetShippingAddresses and
 * UserGetList has a UserUpdate twin formed by swapping Get for Update, for example UserGetEmail
 * and UserUpdateEmail. Since the values are const, they are compiled into each consumer, which
 * must be rebuilt to pick up a change.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class UserServices
    {
        /// <summary>
        /// Values are compared as whole strings, so code should reference these constants rather
        /// than retype the text.
        /// </summary>
        public const string UserAdd = "UserAdd";
        public const string UserUpdate = "UserUpdate";
        public const string UserImport = "UserImport";
        public const string UserGet = "UserGet";
        public const string UserDelete = "UserDelete";
        /// <summary>
        /// This is the only per-field Delete key in the class.
        /// </summary>
        public const string UserDeleteShippingAddress = "UserDeleteShippingAddress";
        /// <summary>
        /// Billing and shipping addresses each have two shapes, the address itself and a Lines
        /// variant, and each shape has its own Update key.
        /// </summary>
        public const string UserGetBillingAddress = "UserGetBillingAddress";
        public const string UserGetBillingAddressLines = "UserGetBillingAddressLines";
        /// <summary>
        /// The plural and singular shipping address keys differ by one trailing letter and are
        /// separate keys; only the singular has an Update twin, while
        /// UserUpdateAdditionalShippingAddress further down has no Get counterpart.
        /// </summary>
        public const string UserGetShippingAddresses = "UserGetShippingAddresses";
        public const string UserGetShippingAddress = "UserGetShippingAddress";
        public const string UserGetShippingAddressLines = "UserGetShippingAddressLines";
        public const string UserGetFisrtName = "UserGetFisrtName";
        public const string UserGetLastName = "UserGetLastName";
        public const string UserGetPassword = "UserGetPassword";
        public const string UserGetCompanyName = "UserGetCompanyName";
        public const string UserGetCompanyVATNumber = "UserGetCompanyVATNumber";
        public const string UserGetCategories = "UserGetCategories";
        public const string UserGetLanguage = "UserGetLanguage";
        public const string UserGetPriceIndex = "UserGetPriceIndex";
        public const string UserGetDiscount = "UserGetDiscount";
        public const string UserGetDiscountGridCode = "UserGetDiscountGridCode";
        public const string UserGetCustomerAccount = "UserGetCustomerAccount";
        public const string UserGetSubscribeToNewletters = "UserGetSubscribeToNewletters";
        public const string UserGetSalesCodeRep = "UserGetSalesCodeRep";
        public const string UserGetEmail = "UserGetEmail";
        public const string UserGetBirthDate = "UserGetBirthDate";
        public const string UserGetFiscalCode = "UserGetFiscalCode";
        public const string UserUpdateBillingAddress = "UserUpdateBillingAddress";
        public const string UserUpdateBillingAddressLines = "UserUpdateBillingAddressLines";
        public const string UserUpdateAdditionalShippingAddress = "UserUpdateAdditionalShippingAddress";
        public const string UserUpdateShippingAddress = "UserUpdateShippingAddress";
        public const string UserUpdateShippingAddressLines = "UserUpdateShippingAddressLines";
        public const string UserUpdateFisrtName = "UserUpdateFisrtName";
        public const string UserUpdateLastName = "UserUpdateLastName";
        public const string UserUpdatePassword = "UserUpdatePassword";
        public const string UserUpdateCompanyName = "UserUpdateCompanyName";
        public const string UserUpdateCompanyVATNumber = "UserUpdateCompanyVATNumber";
        public const string UserUpdateCategories = "UserUpdateCategories";
        public const string UserUpdateLanguage = "UserUpdateLanguage";
        public const string UserUpdatePriceIndex = "UserUpdatePriceIndex";
        public const string UserUpdateDiscount = "UserUpdateDiscount";
        public const string UserUpdateDiscountGridCode = "UserUpdateDiscountGridCode";
        public const string UserUpdateCustomerAccount = "UserUpdateCustomerAccount";
        public const string UserUpdateSubscribeToNewletters = "UserUpdateSubscribeToNewletters";
        public const string UserUpdateSalesCodeRep = "UserUpdateSalesCodeRep";
        public const string UserUpdateEmail = "UserUpdateEmail";
        public const string UserUpdateBirthDate = "UserUpdateBirthDate";
        public const string UserUpdateFiscalCode = "UserUpdateFiscalCode";
        /// <summary>
        /// This is the only list key in the class, and it has no Update twin.
        /// </summary>
        public const string UserGetList = "UserGetList";
    }
}
