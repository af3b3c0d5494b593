/*
 * Turns raw order fields into display text and validates order data before saving.
 * GetSourceTypeName maps a source code to a localized name, and
 * GetShippingTypeNameWithOrderSourceType appends that name to a shipping label within a length
 * limit. GetPaymentOrderID replaces a zero payment id with a value derived from the processor
 * code. CheckVATNumber and CheckEmail return a warning result for invalid values and an OK result
 * otherwise, so they report problems without throwing.
 */
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.eu.europa.ec;
using Ox.WinApplicationServices.Resources;
using System;

namespace Ox.WinApplicationServices.Helper
{
    /// <summary>
    /// Holds only static methods; no instance state is used.
    /// </summary>
    public class InnerOrderHelper
    {
        /// <summary>
        /// Gets the source type name with order source type.
        /// </summary>
        /// <param name="orderSourceType">Type of the order source.</param>
        /// <returns></returns>
        public static string GetSourceTypeName(byte? orderSourceType)
        {
            // The byte is compared against OrderSourceType values cast to byte; null or a code
            // without a case returns null, which GetShippingTypeNameWithOrderSourceType treats as
            // having no source.
            switch (orderSourceType)
            {
                case (byte)(OrderSourceType.Web):
                    return SR.Web;
                case (byte)(OrderSourceType.MOTO):
                    return SR.MOTO;
                case (byte)(OrderSourceType.Amazon):
                    return SR.Amazon;
                case (byte)(OrderSourceType.Zalando):
                    return SR.Zalando;
                case (byte)(OrderSourceType.Ebay):
                    return SR.Ebay;
                case (byte)(OrderSourceType.Mobile):
                    return SR.Mobile;
                case (byte)(OrderSourceType.Priceminister):
                    return SR.Priceminister;
                case (byte)(OrderSourceType.RueDuCommerce):
                    return SR.RueDuCommerce;
                case (byte)(OrderSourceType.Cdiscount):
                    return SR.Cdiscount;
                case (byte)(OrderSourceType.Fnac):
                    return SR.Fnac;
                case (byte)(OrderSourceType.Pixmania):
                    return SR.Pixmania;
                case (byte)(OrderSourceType.LaRedoute):
                    return SR.LaRedoute;
                case (byte)(OrderSourceType.Babyssima):
                    return SR.Babyssima;
                case (byte)(OrderSourceType.BrandAlley):
                    return SR.BrandAlley;
                case (byte)(OrderSourceType.GaleriesLafayette):
                    return SR.GaleriesLafayette;
                case (byte)(OrderSourceType.Glamour):
                    return SR.Glamour;
                case (byte)(OrderSourceType.NatureetDecouvertes):
                    return SR.NatureetDecouvertes;
                case (byte)(OrderSourceType.ManoMano):
                    return SR.ManoMano;
                case (byte)(OrderSourceType.Darty):
                    return SR.Darty;
                case (byte)(OrderSourceType.MacWay):
                    return SR.MacWay;
                case (byte)(OrderSourceType.Facebook):
                    return SR.Facebook;
                case (byte)(OrderSourceType.Outiz):
                    return SR.Outiz;
                case (byte)(OrderSourceType.Intermarche):
                    return SR.Intermarche; 
                case (byte)(OrderSourceType.CreaVea):
                    return SR.CreaVea;
                case (byte)(OrderSourceType.Spartoo):
                    return SR.Spartoo; 
                case (byte)(OrderSourceType.BHV):
                    return SR.BHV;
                case (byte)(OrderSourceType.Veepee):
                    return SR.Veepee;
                case (byte)(OrderSourceType.VidaXL):
                    return SR.VidaXL;
                case (byte)(OrderSourceType.Alltricks):
                    return SR.Alltricks;
                case (byte)(OrderSourceType.LeroyMerlin):
                    return SR.LeroyMerlin;
                case (byte)(OrderSourceType.Retif):
                    return SR.Retif;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the shipping type name with order source type.
        /// </summary>
        /// <param name="shippingName">Name of the shipping.</param>
        /// <param name="orderSourceType">Type of the order source.</param>
        /// <returns></returns>
        public static string GetShippingTypeNameWithOrderSourceType(string shippingName, byte? orderSourceType)
        {
            // Starts from the given name and returns it unchanged when there is no source name or
            // when appending would exceed 100 characters.
            string result = shippingName;

            string orderSource = GetSourceTypeName(orderSourceType);
            // The 3 counts the space and the two parentheses of the suffix. Example: a
            // 90-character name with an 8-character source totals 101, so nothing is appended;
            // with a 7-character source the total is exactly 100 and the suffix is added.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(orderSource) && orderSource.Length + result.Length + 3 <= 100)
                result += " (" + orderSource + ")";
            
            return result;
        }

        /// <summary>
        /// Gets the payment order ID.
        /// </summary>
        /// <param name="paymentID">The payment ID.</param>
        /// <param name="sourceTypeID">The source type ID.</param>
        /// <param name="PMProcessorCode">The PM processor code.</param>
        /// <returns></returns>
        public static int? GetPaymentOrderID(int? paymentID, byte? sourceTypeID, int? PMProcessorCode)
        {
            // Only a payment id of 0 on a web or unknown source with a processor code is replaced,
            // by the negated code, so code 7 yields -7. Any other input, including a null payment
            // id, is returned as given.
            if (paymentID == 0 && (sourceTypeID == (int?)OrderSourceType.Web || sourceTypeID == null) && PMProcessorCode.HasValue)
                paymentID = (PMProcessorCode.Value) * -1;
            return paymentID;
        }

        #region Order Entity : Helper Methods

        /// <summary>
        /// Checks if the vat number is valid
        /// </summary>
        /// <param name="orderId">The order id</param>
        /// <param name="countryISOCode">The country ISO code</param>
        /// <param name="VATNumber">The VAT number</param>
        /// <param name="docType">The document type</param>
        /// <returns>Result</returns>
        public static IResult CheckVATNumber(int orderId, string countryISOCode, string VATNumber, DocType docType = DocType.Order)
        {
            // Null, empty or whitespace numbers, and numbers of two characters or fewer, skip the
            // check and count as OK.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(VATNumber))
            {
                if(VATNumber.Length > 2)
                {
                    try
                    {
                        bool valid;
                        // Copies are passed to the service by ref, so the original VATNumber and
                        // countryISOCode stay intact for the warning text.
                        string name, address, _countryCode = countryISOCode, _VATNumber = VATNumber;
                            // The first two characters are compared with the country code after
                            // upper-casing both, so a lower-case prefix matches; on a match the
                            // country code is removed from the copy before the call.
                            checkVatService service = new checkVatService();

                            //Si le champ VATNumber est composé du code_pays, il faut le suppr pr le passer au checkVatService
                            if (STRUtils.UpperCase(countryISOCode) == STRUtils.UpperCase(STRUtils.SousChaine(_VATNumber, 0, 2)))
                                _VATNumber = STRUtils.StringReplace(_VATNumber, countryISOCode, "", true);

                            // The name and address outputs are not used; only valid decides the
                            // outcome.
                            service.checkVat(ref _countryCode, ref _VATNumber, out valid, out name, out address);
                            //S'il ne répond pas, on n'empêche pas la sauvegarde.
                            if (valid == false)
                            {
                               // The format arguments are the document label (SR.SalesOrder for
                               // DocType.Order, SR.Quotation for any other type), the order id,
                               // the number as entered and the country code.
                               return ResultServiceHelper.FormatNewWarning(SR.InvalidVATNumber, new object[] { 
                                   docType == DocType.Order ? SR.SalesOrder : SR.Quotation,
                                   orderId, 
                                   VATNumber,
                                   countryISOCode
                               });
                            }
                    }
                    catch (Exception ex) //Si VIES est pas disponible => pas de blocage 
                    {
                        // The message is read into a local and dropped, so any failure of the call
                        // ends in the OK result below.
                        string err = ex.Message;
                    } 
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Checks if the email is valid
        /// </summary>
        /// <param name="orderId">The order id</param>
        /// <param name="email">The email</param>
        /// <param name="docType">The document type</param>
        /// <returns>Result</returns>
        public static IResult CheckEmail(int orderId, string email, DocType docType = DocType.Order)
        {
            // Null, empty or whitespace emails are accepted; only non-empty text is checked by
            // RegexUtils.IsValidEMailAddress.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(email))
            {
                if(!RegexUtils.IsValidEMailAddress(email))
                {
                   // Same label rule as CheckVATNumber, SR.SalesOrder for orders and SR.Quotation
                   // for anything else, followed by the id and the email as entered.
                   return ResultServiceHelper.FormatNewWarning(SR.InvalidEmail, new object[] { 
                                   docType == DocType.Order ? SR.SalesOrder : SR.Quotation,
                                   orderId, 
                                   email 
                               });
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}
