/*
 * Validates an IOrderBO by running a fixed list of independent checks on its billing and shipping
 * contacts, order header fields, prices and order items. Each check is a static method that takes
 * the order and a shared ResultService. Most checks report a problem by appending a resource
 * message and then setting IsError, a StatusCode of Failed, or a raw status of 500. The two
 * contact checks instead hand a failed contact result to SetResult. The handler list and both
 * contact validators are static, built once for the type, and exposed through the ValidateHandlers
 * override.
 */
#region using







using System.Xml.XPath;




using Ox.Sys.OxServices;

using IxdeNia.Sys.Utils;


using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.ValidatorClasses;

using Ox.CommonApplicationServices.Resources;

using Ox.InternalConstants.Enum;

using Ox.Sys.OxServices.Helpers;
using System;



#endregion



namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// 订单业务对象验证类
    /// </summary>
    internal sealed class OrderBOValidator : AbstractServiceValidatorBase<IOrderBO>
    {

        #region Const



        /// <summary>
        /// Maximum lengths in characters, compared with string.Length using a strict greater-than,
        /// so a value exactly at its limit passes; for example a 255-character email is accepted
        /// and a 256-character one is not.
        /// </summary>
        private const int cst_EmailLength         = 255;

        private const int cst_FirstNameLength     =  30;

        private const int cst_LastNameLength      =  50;

        private const int cst_VATNumberLength     =  16;

        private const int cst_CompanyLength       =  50;

        private const int cst_AddressLine         =  38;

        private const int cst_CountryISOCode       =  2;

        private const int cst_Phone               =  30;

        private const int cst_Title                =  30;

        private const int cst_FiscalCode           =  30;

        private const int cst_ZipCode             =  20;

        private const int cst_State                =  30;

        private const int cst_Language            =  30;

        private const int cst_ShippingMethodName  =  100;

        private const int cst_PaymentMethodName   =  100;

        private const int cst_ShippingInfo        =  250;

        private const int cst_SpecialInstructions =  4096;

        private const int cst_SourceOrderId       =  32;

        private const int cst_ItemCode            =  40;

        private const int cst_ItemName            =  200;



        /// <summary>
        /// Upper bound on the number of entries in OrderItemBOArray: 300 items pass and 301 fail.
        /// </summary>
        private const int cst_OrderItemsLimit = 300;



        /// <summary>
        /// Length limits for the LegalForm and NAFCode fields; exceeding either sets StatusCode to
        /// 500 rather than to StatusCode.Failed.
        /// </summary>
        private const int cst_UserLegalForm       = 40;

        private const int cst_UserNAFCode         = 20;



        #endregion



        #region

        /// <summary>
        /// Shared validators, one per contact kind, each built with its own label and flag; they
        /// are static, so every OrderBOValidator instance reuses the same pair.
        /// </summary>
        private static ContactBOValidator billingContact  = new ContactBOValidator("OrderBillingContact",true);
        private static ContactBOValidator shippingContact = new ContactBOValidator("OrderShippingContact", false);
        /// <summary>
        /// Built once during type initialization by init, so the handler list is shared by every
        /// instance and is not rebuilt per validation.
        /// </summary>
        private static EntityValidateHandlers<IOrderBO> handlers = init();
        
        #endregion



        #region ValidateBillingContact

        /// <summary>
        /// Validates the order's billing contact with the shared billing ContactBOValidator,
        /// passing null as the first argument.
        /// </summary>
        private static void ValidateBillingContact(IOrderBO order, ResultService result)
        {

            // The returned IResult is disposed by the using block as soon as its state has been
            // read.
            using (Ox.Sys.OxServices.Contracts.IResult res = billingContact.Validate(null,order.BillingContact))
            {
                // Only a failed contact result is forwarded, so a valid contact leaves the order's
                // result untouched.
                if (!res.IsOk) result.SetResult(res);
            }
        }
 
        #endregion



        #region ValidateShippingContact

        /// <summary>
        /// Same pattern as the billing check, using the shipping ContactBOValidator built with a
        /// false flag.
        /// </summary>
        private static void ValidateShippingContact(IOrderBO order, ResultService result)
        {

            using (Ox.Sys.OxServices.Contracts.IResult res =  shippingContact.Validate(null,order.ShippingContact))
            {
                if (!res.IsOk) result.SetResult(res);
            }
        }

        #endregion



        #region ValidateUserTypology
           
        /// <summary>
        /// Accepts a UserTypology only if it equals one of the values defined in the UserTypology
        /// enum; a null typology is not checked at all.
        /// </summary>
        private static void ValidateUserTypology(IOrderBO order, ResultService result)
        {
           

            if (order.UserTypology.HasValue)
            {
                // The foreach casts each boxed enum value to byte, which requires the enum's
                // underlying type to be byte; each one is compared with the order's nullable
                // value.
                foreach (byte value in Enum.GetValues(typeof(UserTypology)))
                { 
                   if(value == order.UserTypology)
                   { 
                       // A match ends the method at once, so reaching the lines after the loop
                       // means no defined value matched.
                       return;
                   }
                } 
               result.AppendLine(STRUtils.Format(SR.UserTypologyInvalid,order.UserTypology));
               result.IsError=true;
            
            }
        }

        #endregion



        #region ValidateLegalForm
                  
        /// <summary>
        /// LegalForm is optional; only a non-null value longer than 40 characters is reported, and
        /// an empty string passes.
        /// </summary>
        private static void ValidateLegalForm(IOrderBO order, ResultService result)
        {
           

            if (order.LegalForm != null )
            {
                if (order.LegalForm.Length > cst_UserLegalForm)
                {
                  result.AppendLine(STRUtils.Format(SR.UserLegalFormTooLong,order.LegalForm,cst_UserLegalForm));
                   result.StatusCode=500;
                }
            }
        }
        #endregion



        #region ValidateNAFCode
           
        /// <summary>
        /// NAFCode is optional; a non-null value longer than 20 characters is reported with status
        /// 500.
        /// </summary>
        private static void ValidateNAFCode(IOrderBO order, ResultService result)
        {
           

            if (order.NAFCode != null )
            {
                if (order.NAFCode.Length > cst_UserNAFCode)
                {
                  result.AppendLine(STRUtils.Format(SR.UserNAFCodeTooLong,order.NAFCode,cst_UserNAFCode));
                   result.StatusCode=500;
                }
            }
        }
        #endregion

        #region ValidateOrderStatusCode
           
        /// <summary>
        /// A present OrderStatusCode must equal Validated, Waiting or Pending after conversion to
        /// short; null is accepted.
        /// </summary>
        private static void ValidateOrderStatusCode(IOrderBO order, ResultService result)
        {
           

            if (order.OrderStatusCode.HasValue)
            {
                if(order.OrderStatusCode != (short)OrderStatusType.Validated && order.OrderStatusCode != (short)OrderStatusType.Waiting && order.OrderStatusCode != (short)OrderStatusType.Pending)
    
                {
                  result.AppendLine(STRUtils.Format(SR.OrderStatusCodeInvalid,OrderStatusType.Validated,(short)OrderStatusType.Validated,OrderStatusType.Pending,(short)OrderStatusType.Pending));
                   result.StatusCode=500;
                }
            }
        }
        #endregion

        #region EntityValidateHandlers

        /// <summary>
        /// Registers every order check in a fixed sequence. The checks read no state from one
        /// another and only write to the ResultService, so adding or reordering an entry changes
        /// only which messages appear and in what order.
        /// </summary>
        private static EntityValidateHandlers<IOrderBO> init()
        {
            EntityValidateHandlers<IOrderBO> handlers = new EntityValidateHandlers<IOrderBO>();
            
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateBillingContact));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateShippingContact));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateLanguage));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateEmail));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateVATNumber));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateFiscalCode));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateOrderStatusCode));
            
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateBillingCellPhone));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateBillingFax));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidatePaymentMethodName));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateShippingMethodName));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateShippingInfos));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateSpecdialInstructions));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateSourceOrderId));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateOrderItemsCount));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateOrderItems));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateGlobalDiscounts));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateTaxRate));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateShippingPrice));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateCurrencyISOCode));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidatePaymentFees));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateUserTypology));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateLegalForm));
            handlers.Add(new ValidateHandler<IOrderBO, ResultService>(ValidateNAFCode));
            

            return  handlers;
        }

        #endregion



        #region ValidatePaymentFees

        /// <summary>
        /// Payment fees require a payment type. If either fee, VAT excluded or VAT included, is
        /// present and non-zero, then PaymentTypeID must be set and non-zero. For example, fees of
        /// 2.5 with a null PaymentTypeID fail, while fees that are null or 0 skip the check
        /// entirely.
        /// </summary>
        private static void ValidatePaymentFees(IOrderBO order, ResultService result)
        {
            
            if ((order.PaymentFeesVATExcluded !=null && order.PaymentFeesVATExcluded != 0) ||
                (order.PaymentFeesVATIncluded !=null && order.PaymentFeesVATIncluded != 0) )
            {
                 if(order.PaymentTypeID == null || order.PaymentTypeID == 0)
                 {
                    result.AppendLine(SR.PaymentTypeIsMandatory);
                    result.StatusCode = StatusCode.Failed;
                 }
            }
        }
        #endregion



        #region ValidateCurrencyISOCode
        /// <summary>
        /// A currency ISO code is mandatory; null or empty fails, and its content is not checked
        /// further.
        /// </summary>
        private static void ValidateCurrencyISOCode(IOrderBO order, ResultService result)
        {
            if (order.CurrencyISOCode.IsNullOrEmpty())
            {
                result.AppendLine(SR.CurrencyISOCodeMandatory);
                result.StatusCode = StatusCode.Failed;
            }
        }            
        #endregion



        #region ValidateOrderItemsCount

        /// <summary>
        /// An order needs between 1 and 300 items. An empty array and an oversized one each add a
        /// single message and set IsError.
        /// </summary>
        private static void ValidateOrderItemsCount(IOrderBO order, ResultService result)
        {
            if (order.OrderItemBOArray.Length == 0)
            {
                result.AppendLine(SR.OrderItemMandatory);
                result.IsError = true;
            }
            else 
            {
                if (order.OrderItemBOArray.Length > cst_OrderItemsLimit)
                {
                    result.AppendLine(STRUtils.Format(SR.OrderItemsLimit, cst_OrderItemsLimit ));
                    result.IsError = true;
                }
            }
        }   
        #endregion



        #region ValidateOrderItems
        /// <summary>
        /// Checks the items in array order. Each item passes through a sequence of checks: code and
        /// name, their lengths, quantity, discount, unit price, eco tax, tax rate and product
        /// language. The first failing check of any item adds one message and returns, so later
        /// items are not examined and an order yields at most one of these item messages. The
        /// product language check is the exception.
        /// </summary>
        private static void ValidateOrderItems(IOrderBO order, ResultService result)
        {
            //情况1：OrderItem的Code或Name为空

            foreach (IOrderItemBO orderItem in order.OrderItemBOArray)
            {
                // Whitespace-only codes or names count as missing here, so they are rejected
                // before the length checks.
                if (orderItem.Code.IsNullOrEmptyOrWhiteSpace() || orderItem.Name.IsNullOrEmptyOrWhiteSpace())
                {
                    result.AppendLine(SR.ItemCodeAndItemNameMandatory);
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                //情况2：OrderItem的Code或Name太长

                if (!orderItem.Code.IsNullOrEmpty() && orderItem.Code.Length > cst_ItemCode)
                {
                    // Item codes may be up to 40 characters; a 41-character code fails.
                    result.AppendLine(STRUtils.Format(SR.ItemCodeTooLong, orderItem.Code, cst_ItemCode));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                if (!orderItem.Name.IsNullOrEmpty() && orderItem.Name.Length > cst_ItemName)
                {
                    // Item names may be up to 200 characters.
                    result.AppendLine(STRUtils.Format(SR.ItemNameTooLong, orderItem.Name, cst_ItemName));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                //情况5：OrderItem的Quantity没有在正常范围（1-99999）内

                if (orderItem.Quantity <= 0 || orderItem.Quantity > 99999)
                {
                    // Quantity must be between 1 and 99999 inclusive: 0 and 100000 both fail,
                    // while 1 and 99999 pass.
                    result.AppendLine(STRUtils.Format(SR.ItemInvalidQuantity, orderItem.Code,1,99999));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                //情况6：OrderItem的DiscountRate不在正常范围（0-100）内
                if ( orderItem.DiscountRate < 0 ||orderItem.DiscountRate > 100)
                {
                    // Discount rate is accepted from 0 to 100 inclusive.
                    result.AppendLine(STRUtils.Format(SR.DiscountRateValueInvalid, orderItem.Code, 0,100));
                    result.StatusCode = StatusCode.Failed;
                    return ;
                }


                //情况3：UnitPriceVATExcluded或者UnitPriceVATIncluded为空
                if (order.ComputeOrderInVATExcludedMode == true)
                {
                    // Only the exact value true selects the VAT-excluded price; a null or false
                    // flag falls through to the else branch and requires the VAT-included price.
                    if (orderItem.UnitPriceVATExcluded == null)
                    {
                        result.AppendLine(STRUtils.Format(SR.UnitPriceVATExcludedMandatory, orderItem.Code));
                        result.StatusCode = StatusCode.Failed;
                        return;
                    }

                    //情况4：OrderItem的UnitPriceVATExcluded超出正常的范围

                    if (orderItem.UnitPriceVATExcluded < 0)
                    {
                        // A zero unit price is allowed; only negative prices are rejected.
                        result.AppendLine(STRUtils.Format(SR.InvalidUnitPrice, orderItem.Code,orderItem.UnitPriceVATExcluded));
                        result.StatusCode = StatusCode.Failed;
                        return;
                    }
                }
                else
                {
                    // Used whenever ComputeOrderInVATExcludedMode is not true, including when it
                    // is null.
                    if (orderItem.UnitPriceVATIncluded == null)
                    {
                        result.AppendLine(STRUtils.Format(SR.UnitPriceVATIncludedMandatory, orderItem.Code));
                        result.StatusCode = StatusCode.Failed;
                        return;
                    }

                    //情况4：OrderItem的UnitPriceVATIncluded超出正常的范围

                    if (orderItem.UnitPriceVATIncluded < 0)
                    {
                        result.AppendLine(STRUtils.Format(SR.InvalidUnitPrice, orderItem.Code,orderItem.UnitPriceVATIncluded));
                        result.StatusCode = StatusCode.Failed;
                        return;
                    }
                }

                //情况5：OrderItem的EcoTaxValueTaxIncluded超出正常的范围

                if (orderItem.EcoTaxValueTaxIncluded!=null && (orderItem.EcoTaxValueTaxIncluded < 0 || orderItem.EcoTaxValueTaxIncluded > 999999))
                {
                    // The eco tax is optional; when present it must lie between 0 and 999999
                    // inclusive.
                    result.AppendLine(STRUtils.Format(SR.InvalidEcoTax, orderItem.Code,1,999999));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                //情况6：OrderItem的TaxRate超出正常的范围

                if (orderItem.TaxRate < 0)
                {
                    // A zero item tax rate is accepted; only negative rates fail.
                    result.AppendLine(SR.TaxRateInvalid);
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                // An empty product language is skipped; otherwise it must resolve through
                // CultureInfoHelper.
                if (!orderItem.ProductLanguageISOCode.IsNullOrEmpty())
                {
                    try
                    {
                        CultureInfoHelper.GetValnetiaCultureInfo(orderItem.ProductLanguageISOCode);
                    }
                    catch (Exception e)
                    {
                        // The message comes from the caught exception's inner exception. This
                        // branch does not return, so the loop continues and each item with an
                        // unresolvable language can add its own message.
                        result.AppendLine(e.InnerException.Message);
                        result.StatusCode = StatusCode.Failed;
                    }
                }

            }
        }
        #endregion



        #region ValidateGlobalDiscounts
        /// <summary>
        /// The order-level discount rate must be between 0 and 100 inclusive, the same range used
        /// for item discounts.
        /// </summary>
        private static void ValidateGlobalDiscounts(IOrderBO order, ResultService result)
        {
            if (order.GlobalDiscountRate < 0 || order.GlobalDiscountRate > 100)
            {
                result.AppendLine(STRUtils.Format(SR.GlobalDiscountRateValueInvalid, 0, 100));
                result.StatusCode = StatusCode.Failed;
                return;
            }

        }
        #endregion



        #region ValidateTaxRate

        /// <summary>
        /// Only the shipping tax rate is checked here; item tax rates are checked inside
        /// ValidateOrderItems.
        /// </summary>
        private static void ValidateTaxRate(IOrderBO order, ResultService result)
        {
            if (order.ShippingTaxRate < 0 )
            {
                result.AppendLine(SR.TaxRateInvalid);
                result.StatusCode = StatusCode.Failed;
                return;
            }
        }

        #endregion



        #region ValidateShippingPrice

        /// <summary>
        /// Null shipping prices are ignored. Either price being negative adds one message, even if
        /// both are negative.
        /// </summary>
        private static void ValidateShippingPrice(IOrderBO order, ResultService result)
        {
            if ((order.ShippingPriceVATExcluded != null && order.ShippingPriceVATExcluded < 0 )||
                (order.ShippingPriceVATIncluded != null && order.ShippingPriceVATIncluded < 0 ))
            {
                result.AppendLine(SR.ShippingPriceInvalid);
                result.StatusCode = StatusCode.Failed;
                return;
            }
        }

        #endregion



        #region ValidateLanguage

        /// <summary>
        /// The language is optional; null, empty or whitespace values skip every check below.
        /// </summary>
        private static void ValidateLanguage(IOrderBO order, ResultService result)
        {
            if (!order.LanguageISOCode.IsNullOrEmpty() && !order.LanguageISOCode.IsNullOrWhiteSpace())
            {
                // The length check runs first and returns, so an overlong code is never passed to
                // the culture lookup.
                if (order.LanguageISOCode.Length > cst_Language)
                {
                    result.AppendLine(STRUtils.Format(SR.LanguageTooLong, order.LanguageISOCode, cst_Language));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                try
                {
                    // The result is discarded; the call only matters for whether it throws on an
                    // unknown code.
                    CultureInfoHelper.GetValnetiaCultureInfo(order.LanguageISOCode);
                }
                catch (Exception e)
                {
                    // A failed lookup is reported through the inner exception's message, and the
                    // status is set to Failed.
                    result.AppendLine(e.InnerException.Message);
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidateEmail

        /// <summary>
        /// Email is mandatory. A missing or blank address sets IsError. A present one goes through
        /// a length check and a format check, which run independently, so an overlong address that
        /// is also malformed adds two messages.
        /// </summary>
        private static void ValidateEmail(IOrderBO order, ResultService result)
        {
            if (order.Email.IsNullOrEmpty() || order.Email.IsNullOrWhiteSpace())
            {
                result.AppendLine(STRUtils.Format(SR.EmailMandatory));
                result.IsError = true;
            }
            else
            {
                if (order.Email.Length > cst_EmailLength)
                {
                    result.AppendLine(STRUtils.Format(SR.UserEmailTooLong,order.Email, cst_EmailLength));
                    result.StatusCode = StatusCode.Failed;
                }

                // The format check receives the same 255-character limit as the length check
                // above.
                if (!RegexUtils.IsValidEMailAddress(order.Email, cst_EmailLength))
                {
                    result.AppendLine(STRUtils.Format(SR.InvalidEmail,order.Email));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidateFirstName

        /// <summary>
        /// Takes a bare first-name string rather than an order, so it can be called without an
        /// IOrderBO; an empty or null name passes, and more than 30 characters fails.
        /// </summary>
        internal static void ValidFirstName(string firstName, ResultService result)
        {
            if (!firstName.IsNullOrEmpty())
            {
                if (firstName.Length > cst_FirstNameLength)
                {
                    result.AppendLine(STRUtils.Format(SR.FirstNameTooLong, firstName, cst_FirstNameLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion

        

        #region ValidateVATNumber

        /// <summary>
        /// The VAT number is optional; a value longer than 16 characters fails, so 17 characters is
        /// the first rejected length.
        /// </summary>
        private static void ValidateVATNumber(IOrderBO order, ResultService result)
        {
            if (!order.VATNumber.IsNullOrEmpty())
            {
                if (order.VATNumber.Length > cst_VATNumberLength)
                {
                    result.AppendLine(STRUtils.Format(SR.UserVATNumberTooLong,order.VATNumber ,cst_VATNumberLength));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion

  

        #region ValidateBillingCellPhone

        /// <summary>
        /// Delegates the order's cell phone to ContactBOValidator.ValidPhone, which writes into the
        /// same result.
        /// </summary>
        private static void ValidateBillingCellPhone(IOrderBO order, ResultService result)
        {           
            ContactBOValidator.ValidPhone(order.CellPhone, result);
        }

        #endregion



        #region ValidateBillingFax

        /// <summary>
        /// The fax number goes through the same phone check as the cell phone.
        /// </summary>
        private static void ValidateBillingFax(IOrderBO order, ResultService result)
        {
            ContactBOValidator.ValidPhone(order.Fax, result);
        }

        #endregion



        #region ValidateFiscalCode

        /// <summary>
        /// The fiscal code is optional and limited to 30 characters.
        /// </summary>
        private static void ValidateFiscalCode(IOrderBO order, ResultService result)
        {
            if (!order.FiscalCode.IsNullOrEmpty())
            {
                if (order.FiscalCode.Length > cst_FiscalCode)
                {
                    result.AppendLine(STRUtils.Format(SR.FiscalCodeTooLong, order.FiscalCode, cst_FiscalCode));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidTitle

        /// <summary>
        /// Like ValidFirstName, takes a bare string; a title longer than 30 characters fails with
        /// the contact title message.
        /// </summary>
        internal static void ValidTitle(string title, ResultService result)
        {
            if (!title.IsNullOrEmpty())
            {
                if (title.Length > cst_Title)
                {
                    result.AppendLine(STRUtils.Format(SR.ContactTitleTooLong, title ,cst_Title));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidatePaymentMethodName

        /// <summary>
        /// The payment method name is optional and limited to 100 characters.
        /// </summary>
        private static void ValidatePaymentMethodName(IOrderBO order, ResultService result)
        {
            if (!order.PaymentMethodName.IsNullOrEmpty())
            {
                if (order.PaymentMethodName.Length > cst_PaymentMethodName)
                {
                    result.AppendLine(STRUtils.Format(SR.PaymentMethodNameTooLong, order.PaymentMethodName, cst_PaymentMethodName));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidateShippingMethodName

        /// <summary>
        /// The shipping method name is optional and limited to 100 characters.
        /// </summary>
        private static void ValidateShippingMethodName(IOrderBO order, ResultService result)
        {
            if (!order.ShippingMethodName.IsNullOrEmpty())
            {
                if (order.ShippingMethodName.Length > cst_ShippingMethodName)
                {
                    result.AppendLine(STRUtils.Format(SR.ShippingMethodNameTooLong, order.ShippingMethodName, cst_ShippingMethodName));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidateShippingInfos

        /// <summary>
        /// The shipping info is optional and limited to 250 characters.
        /// </summary>
        private static void ValidateShippingInfos(IOrderBO order, ResultService result)
        {
            if (!order.ShippingInfo.IsNullOrEmpty())
            {
                if (order.ShippingInfo.Length > cst_ShippingInfo)
                {
                    result.AppendLine(STRUtils.Format(SR.ShippingInfoTooLong,order.ShippingInfo ,cst_ShippingInfo));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidateSpecdialInstructions

        /// <summary>
        /// Special instructions are optional and limited to 4096 characters.
        /// </summary>
        private static void ValidateSpecdialInstructions(IOrderBO order, ResultService result)
        {
            if (!order.SpecialInstructions.IsNullOrEmpty())
            {
                if (order.SpecialInstructions.Length > cst_SpecialInstructions)
                {
                    result.AppendLine(STRUtils.Format(SR.SpecialInstructionsInfoTooLong,order.SpecialInstructions ,cst_SpecialInstructions));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region ValidateSourceOrderId

        /// <summary>
        /// The source order id is optional and limited to 32 characters.
        /// </summary>
        private static void ValidateSourceOrderId(IOrderBO order, ResultService result)
        {
            if (!order.SourceOrderId.IsNullOrEmpty())
            {
                if (order.SourceOrderId.Length > cst_SourceOrderId)
                {
                    result.AppendLine(STRUtils.Format(SR.SourceOrderIdTooLong,order.SourceOrderId ,cst_SourceOrderId));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion



        #region 重写属性

        /// <summary>
        /// Returns the single static list built by init, so each call hands back the same instance
        /// rather than a new one.
        /// </summary>
        protected override EntityValidateHandlers<IOrderBO> ValidateHandlers
        {
            get 
            {
                return handlers;
            }
        }
        #endregion
    }
}
