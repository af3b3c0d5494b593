/*
 * Checks an order business object by running a fixed list of static check methods against it.
 * Every check writes into one shared ResultService: it appends a readable message and flags
 * failure, usually by setting StatusCode to 500 and in a few cases by setting IsError. The list is
 * built once into a static field when the type is initialised and handed to the base validator
 * through the ValidateHandlers override. The billing and shipping contacts are passed to two
 * shared ContactBOValidator instances. The other checks cover required fields, string lengths
 * against the constants, numeric ranges and per-item rules. Most checks do not stop the pass, so
 * one run can collect several messages.
 */
using System;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Holds no instance state, so every instance returns the same static handler list and contact
    /// validators.
    /// </summary>
    internal sealed class OrderV2BOValidator : AbstractServiceValidatorBase<IOrderV2BO>
    {
        /// <summary>
        /// Both contact validators are static and shared by all validations; they differ only in
        /// the label and the boolean flag passed to their constructors.
        /// </summary>
        private static Ox.CommonApplicationServices.ValidatorClasses.ContactBOValidator billingContact =
          new Ox.CommonApplicationServices.ValidatorClasses.ContactBOValidator("OrderBillingContact", true);
        private static Ox.CommonApplicationServices.ValidatorClasses.ContactBOValidator shippingContact =
            new Ox.CommonApplicationServices.ValidatorClasses.ContactBOValidator("OrderShippingContact", false);
        /// <summary>
        /// Static initialisers run in textual order, so this runs after the two contact validators
        /// exist. init only stores method delegates and does not touch those fields.
        /// </summary>
        private static EntityValidateHandlers<IOrderV2BO> handlers = init();
        /// <summary>
        /// Maximum lengths in characters, compared against string.Length. Most field checks treat
        /// null or empty as absent and apply only the upper bound.
        /// </summary>
        private const int cst_EmailLength = 255;
        private const int cst_FirstNameLength = 30;
        private const int cst_LastNameLength = 50;
        private const int cst_VATNumberLength = 16;
        private const int cst_CompanyLength = 50;
        private const int cst_AddressLine = 38;
        private const int cst_CountryISOCode = 2;
        private const int cst_Phone = 30;
        private const int cst_Title = 30;
        private const int cst_FiscalCode = 30;
        private const int cst_ZipCode = 20;
        private const int cst_State = 30;
        private const int cst_Language = 30;
        private const int cst_ShippingMethodName = 100;
        private const int cst_PaymentMethodName = 100;
        private const int cst_ShippingInfo = 250;
        private const int cst_SpecialInstructions = 4096;
        private const int cst_SourceOrderId = 32;
        private const int cst_ItemCode = 40;
        private const int cst_ItemName = 200;

        /// <summary>
        /// Validates only the BillingContact sub-object, passing null as the first argument. The
        /// IResult is disposed by the using block. It is copied into the shared result only when it
        /// is not OK, so a valid contact leaves earlier messages and status untouched.
        /// </summary>
        private static void ValidateBillingContact(IOrderV2BO order, ResultService result)
        {
            using (IResult validationResult = billingContact.Validate(null, order.BillingContact))
            {
                if (!validationResult.IsOk)
                    result.SetResult(validationResult);
            }
        }

        /// <summary>
        /// Same pattern as the billing check, but applies the shipping-contact validator to
        /// ShippingContact.
        /// </summary>
        private static void ValidateShippingContact(IOrderV2BO order, ResultService result)
        {
            using (IResult validationResult = shippingContact.Validate(null, order.ShippingContact))
            {
                if (!validationResult.IsOk)
                    result.SetResult(validationResult);
            }
        }

        /// <summary>
        /// The status code is optional: null passes. Otherwise its integer value must equal
        /// Entered, Saved or Validated. For example, any other OrderStatusType value fails. The
        /// message lists each allowed name together with its number, so the caller can see the
        /// valid codes.
        /// </summary>
        private static void ValidateOrderStatusCode(IOrderV2BO order, ResultService result)
        {
            if (order.OrderStatusCode != null && 
                ((int)order.OrderStatusCode != (int)Ox.InternalConstants.Enum.OrderStatusType.Entered &&
                (int)order.OrderStatusCode != (int)Ox.InternalConstants.Enum.OrderStatusType.Saved &&
                (int)order.OrderStatusCode != (int)Ox.InternalConstants.Enum.OrderStatusType.Validated))
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderStatusCodeInvalid, 
                    Ox.InternalConstants.Enum.OrderStatusType.Entered, 
                    (int)Ox.InternalConstants.Enum.OrderStatusType.Entered,
                    Ox.InternalConstants.Enum.OrderStatusType.Saved,
                    (int)Ox.InternalConstants.Enum.OrderStatusType.Saved,
                    Ox.InternalConstants.Enum.OrderStatusType.Validated,
                    (int)Ox.InternalConstants.Enum.OrderStatusType.Validated));
                // Status 500 is the failure marker used by most checks in this class. Only the
                // item-count check and the missing-email check set IsError instead.
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Registers the checks in a fixed order, contacts first and currency and payment fees
        /// last. The list order is the order in which the messages can accumulate in the result.
        /// </summary>
        private static EntityValidateHandlers<IOrderV2BO> init()
        {
            EntityValidateHandlers<IOrderV2BO> tmpHandlers = new EntityValidateHandlers<IOrderV2BO>();

            tmpHandlers.Add(ValidateBillingContact);
            tmpHandlers.Add(ValidateShippingContact);
            tmpHandlers.Add(ValidateLanguage);
            tmpHandlers.Add(ValidateEmail);
            tmpHandlers.Add(ValidateVATNumber);
            tmpHandlers.Add(ValidateFiscalCode);
            tmpHandlers.Add(ValidateOrderStatusCode);
            tmpHandlers.Add(ValidateBillingCellPhone);
            tmpHandlers.Add(ValidateBillingFax);
            tmpHandlers.Add(ValidatePaymentMethodName);
            tmpHandlers.Add(ValidateShippingMethodName);
            tmpHandlers.Add(ValidateShippingInfos);
            tmpHandlers.Add(ValidateSpecdialInstructions);
            tmpHandlers.Add(ValidateSourceOrderId);
            tmpHandlers.Add(ValidateOrderItemsCount);
            tmpHandlers.Add(ValidateOrderItems);
            tmpHandlers.Add(ValidateGlobalDiscounts);
            tmpHandlers.Add(ValidateTaxRate);
            tmpHandlers.Add(ValidateShippingPrice);
            tmpHandlers.Add(ValidateCurrencyISOCode);
            tmpHandlers.Add(ValidatePaymentFees);

            return (tmpHandlers);
        }

        /// <summary>
        /// Fees need a payment type. If either fee is set to a non-zero value, PaymentTypeID must
        /// be set and non-zero. For example, PaymentFeesVATIncluded = 2.5 with PaymentTypeID null
        /// fails. Fees that are both null or 0 pass whatever the payment type is.
        /// </summary>
        private static void ValidatePaymentFees(IOrderV2BO order, ResultService result)
        {
            if (((order.PaymentFeesVATExcluded != null &&
                order.PaymentFeesVATExcluded != 0) ||
                (order.PaymentFeesVATIncluded != null &&
                order.PaymentFeesVATIncluded != 0)) &&
                (order.PaymentTypeID == null ||
                order.PaymentTypeID == 0))
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.PaymentTypeIsMandatory);
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The currency code is mandatory, but only null or empty is rejected here. No length or
        /// format check is applied.
        /// </summary>
        private static void ValidateCurrencyISOCode(IOrderV2BO order, ResultService result)
        {
            if (STRUtils.IsNullOrEmpty(order.CurrencyISOCode))
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.CurrencyISOCodeMandatory);
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The item array is dereferenced directly, so it must not be null. Its length must be
        /// between 1 and 50 inclusive. An empty array returns early, so only the mandatory-item
        /// message is added.
        /// </summary>
        private static void ValidateOrderItemsCount(IOrderV2BO order, ResultService result)
        {
            if (order.OrderItemBOArray.Length == 0)
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.OrderItemMandatory);
                result.IsError = true;
                return;
            }
            if (order.OrderItemBOArray.Length > 50)
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.OrderItemsLimit);
                result.IsError = true;
            }
        }

        /// <summary>
        /// Checks items in array order. Within an item the rules run in sequence, and the first
        /// failing rule appends one message and returns from the whole method. Later items are then
        /// not checked. For example, if item 2 has quantity 0 and item 3 has no name, only the
        /// quantity message for item 2 appears. The language rule at the end is the one exception:
        /// it records an error and the loop still continues.
        /// </summary>
        private static void ValidateOrderItems(IOrderV2BO order, ResultService result)
        {
            foreach (var item in order.OrderItemBOArray)
            {
                // A code or name that is null, empty or whitespace-only counts as missing.
                if (STRUtils.IsNullOrEmptyOrWhiteSpace(item.Code) || STRUtils.IsNullOrEmptyOrWhiteSpace(item.Name))
                {
                    result.AppendLine(Ox.CommonApplicationServices.Resources.SR.ItemCodeAndItemNameMandatory);
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                // Code may be at most 40 characters and name at most 200. The offending value is
                // echoed in the message.
                if (!STRUtils.IsNullOrEmpty(item.Code) && item.Code.Length > cst_ItemCode)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ItemCodeTooLong, item.Code, cst_ItemCode));
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                if (!STRUtils.IsNullOrEmpty(item.Name) && item.Name.Length > cst_ItemName)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ItemNameTooLong, item.Name, cst_ItemName));
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                // Quantity must be in the range 1 to 99999 inclusive. For example, 0 and 100000
                // both fail, while 1 passes.
                if (item.Quantity <= 0 || item.Quantity > 99999)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ItemInvalidQuantity, 
                        item.Code, 1, 99999));
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                // The per-item discount is a percentage, accepted from 0 to 100 inclusive.
                if (item.DiscountRate < 0 ||
                    item.DiscountRate > 100)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.DiscountRateValueInvalid,
                        item.Code, 0, 100));
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                // A null ComputeOrderInVATExcludedMode counts as false, which selects the
                // VAT-included branch. Only the price for the chosen mode must be present and
                // non-negative. For example, in VAT-excluded mode a missing UnitPriceVATIncluded
                // is accepted.
                if (order.ComputeOrderInVATExcludedMode != null && (bool) order.ComputeOrderInVATExcludedMode)
                {
                    if (item.UnitPriceVATExcluded == null)
                    {
                        result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.UnitPriceVATExcludedMandatory,
                            item.Code));
                        result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                        return;
                    }
                    if (item.UnitPriceVATExcluded < 0)
                    {
                        result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidUnitPrice,
                            item.Code, item.UnitPriceVATExcluded));
                        result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                        return;
                    }
                }
                else
                {
                    if (item.UnitPriceVATIncluded == null)
                    {
                        result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.UnitPriceVATIncludedMandatory,
                            item.Code));
                        result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                        return;
                    }
                    if (item.UnitPriceVATIncluded < 0)
                    {
                        result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidUnitPrice,
                            item.Code, item.UnitPriceVATIncluded));
                        result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                        return;
                    }
                }
                // The eco-tax value is accepted from 0 to 999999 inclusive.
                if (item.EcoTaxValueTaxIncluded < 0 ||
                    item.EcoTaxValueTaxIncluded > 999999)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidEcoTax,
                        item.Code,  1, 999999));
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                // The item tax rate only has to be non-negative; no upper bound is checked.
                if (item.TaxRate < 0)
                {
                    result.AppendLine(Ox.CommonApplicationServices.Resources.SR.TaxRateInvalid);
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    return;
                }

                // The language code is optional. A non-empty code is checked by trying to resolve
                // it through CultureInfoHelper, and any exception counts as invalid. The message
                // reported is the exception's inner message.
                if (!STRUtils.IsNullOrEmpty(item.ProductLanguageISOCode))
                {
                    try { CultureInfoHelper.GetValnetiaCultureInfo(item.ProductLanguageISOCode); }
                    catch (Exception e)
                    {
                        result.AppendLine(e.InnerException.Message);
                        result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                    }
                }
            }
        }
        

        /// <summary>
        /// The order-level discount follows the same 0 to 100 inclusive range as the item discount
        /// rate.
        /// </summary>
        private static void ValidateGlobalDiscounts(IOrderV2BO order, ResultService result)
        {
            if (order.GlobalDiscountRate < 0 ||
                order.GlobalDiscountRate > 100)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.GlobalDiscountRateValueInvalid,
                       0, 100));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                return;
            }
        }

        /// <summary>
        /// Only the shipping tax rate is checked here, and only for being negative. Item tax rates
        /// are checked in ValidateOrderItems.
        /// </summary>
        private static void ValidateTaxRate(IOrderV2BO order, ResultService result)
        {
            if (order.ShippingTaxRate < 0)
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.TaxRateInvalid);
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                return;
            }
        }

        /// <summary>
        /// If either shipping price is negative, the check fails with a single shared message. Null
        /// values pass.
        /// </summary>
        private static void ValidateShippingPrice(IOrderV2BO order, ResultService result)
        {
            if (order.ShippingPriceVATExcluded < 0 ||
                    order.ShippingPriceVATIncluded < 0)
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.ShippingPriceInvalid);
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                return;
            }
        }

        /// <summary>
        /// The language is optional: null, empty or whitespace-only skips the check. A code longer
        /// than 30 characters is reported and returns before the culture lookup. So a long code
        /// produces only the length message, not a lookup error as well.
        /// </summary>
        private static void ValidateLanguage(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.LanguageISOCode) && !STRUtils.IsNullOrWhiteSpace(order.LanguageISOCode))
            {
                if (order.LanguageISOCode.Length > cst_Language)
                {
                    result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.LanguageTooLong, order.LanguageISOCode, cst_Language));
                    result.StatusCode = (int) System.Net.HttpStatusCode.InternalServerError;
                    return;
                }
                try { CultureInfoHelper.GetValnetiaCultureInfo(order.LanguageISOCode); }
                catch (Exception e)
                { 
                    result.AppendLine(e.InnerException.Message);
                    result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
                }
            }
        }

        /// <summary>
        /// The email is mandatory. When it is missing, the check sets IsError and returns at once.
        /// Otherwise the length check and the format check both run, so a 300-character malformed
        /// address yields two messages.
        /// </summary>
        private static void ValidateEmail(IOrderV2BO order, ResultService result)
        {
            if (STRUtils.IsNullOrEmpty(order.Email) || STRUtils.IsNullOrWhiteSpace(order.Email))
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.EmailMandatory));
                result.IsError = true;
                return;
            }
            if (order.Email.Length > cst_EmailLength)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.UserEmailTooLong, order.Email, cst_EmailLength));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
            if (!RegexUtils.IsValidEMailAddress(order.Email, cst_EmailLength))
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidEmail, order.Email));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Takes a plain string rather than the order and is not among the handlers added by init.
        /// Null or empty passes; anything longer than 30 characters fails.
        /// </summary>
        internal static void ValidFirstName(string firstName, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(firstName) && firstName.Length > cst_FirstNameLength)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.FirstNameTooLong, firstName, cst_FirstNameLength));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The VAT number is optional and limited to 16 characters.
        /// </summary>
        private static void ValidateVATNumber(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.VATNumber) && order.VATNumber.Length > cst_VATNumberLength)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.UserVATNumberTooLong, order.VATNumber, cst_VATNumberLength));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Cell phone and fax are both delegated to the static ContactBOValidator.ValidPhone. Its
        /// messages go into the same shared result as the other checks.
        /// </summary>
        private static void ValidateBillingCellPhone(IOrderV2BO order, ResultService result)
        {
            Ox.CommonApplicationServices.ValidatorClasses.ContactBOValidator.ValidPhone(order.CellPhone, result);
        }

        private static void ValidateBillingFax(IOrderV2BO order, ResultService result)
        {
            Ox.CommonApplicationServices.ValidatorClasses.ContactBOValidator.ValidPhone(order.Fax, result);
        }

        /// <summary>
        /// The fiscal code is optional and limited to 30 characters.
        /// </summary>
        private static void ValidateFiscalCode(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.FiscalCode) && order.FiscalCode.Length > cst_FiscalCode)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.FiscalCodeTooLong, order.FiscalCode, cst_FiscalCode));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Like ValidFirstName, this takes a raw string and is not registered in init. Titles
        /// longer than 30 characters fail.
        /// </summary>
        internal static void ValidTitle(string title, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(title) && title.Length > cst_Title)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ContactTitleTooLong, title, cst_Title));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The payment method name is optional and limited to 100 characters. Whitespace-only names
        /// count as present but can only fail on length.
        /// </summary>
        private static void ValidatePaymentMethodName(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.PaymentMethodName) && order.PaymentMethodName.Length > cst_PaymentMethodName)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.PaymentMethodNameTooLong, order.PaymentMethodName, cst_PaymentMethodName));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The shipping method name is optional, with the same 100-character limit as the payment
        /// method name.
        /// </summary>
        private static void ValidateShippingMethodName(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.ShippingMethodName) && order.ShippingMethodName.Length > cst_ShippingMethodName)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ShippingMethodNameTooLong, order.ShippingMethodName, cst_ShippingMethodName));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The shipping info is optional, up to 250 characters. The full text is echoed in the
        /// message when it is too long.
        /// </summary>
        private static void ValidateShippingInfos(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.ShippingInfo) && order.ShippingInfo.Length > cst_ShippingInfo)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ShippingInfoTooLong, order.ShippingInfo, cst_ShippingInfo));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The special instructions are optional, with a larger limit of 4096 characters.
        /// </summary>
        private static void ValidateSpecdialInstructions(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.SpecialInstructions) && order.SpecialInstructions.Length > cst_SpecialInstructions)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.SpecialInstructionsInfoTooLong, order.SpecialInstructions, cst_SpecialInstructions));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The source order id is optional and limited to 32 characters.
        /// </summary>
        private static void ValidateSourceOrderId(IOrderV2BO order, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(order.SourceOrderId) && order.SourceOrderId.Length > cst_SourceOrderId)
            {
                result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.SourceOrderIdTooLong, order.SourceOrderId, cst_SourceOrderId));
                result.StatusCode = (int)System.Net.HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Returns the single static list built by init. Adding a handler means registering it in
        /// init; changes there affect every validation.
        /// </summary>
        protected override EntityValidateHandlers<IOrderV2BO> ValidateHandlers
        {
            get { return (handlers); }
        }
    }
}
