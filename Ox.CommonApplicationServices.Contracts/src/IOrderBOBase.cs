using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order backoffice entity base interface.
    /// Used to define common data to orders V1 and V2.
    /// </summary>
    public interface IOrderBOBase : IEntity
    {
        /// <summary>
        /// Gets or sets the billing contact.
        /// </summary>
        /// <value>The billing contact.</value>
        IContactBO BillingContact { get;set;}

        /// <summary>
        /// Gets or sets the shipping contact.
        /// </summary>
        /// <value>The shipping contact.</value>
        IContactBO ShippingContact { get; set; }

        /// <summary>
        /// Gets or sets the cell phone.
        /// </summary>
        /// <value>The cell phone.</value>
        string CellPhone { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        /// <value>The date.</value>
        DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the order need to add eco tax to price.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if add eco tax to price; otherwise, <c>false</c>.
        /// </value>
        Nullable<bool> AddEcoTaxToPrice { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>The email.</value>
        string Email { get; set; }

        /// <summary>
        /// Gets or sets the fax.
        /// </summary>
        /// <value>The fax.</value>
        string Fax { get; set; }

        /// <summary>
        /// Gets or sets the fiscal code.
        /// </summary>
        /// <value>The fiscal code.</value>
        string FiscalCode { get; set; }

        /// <summary>
        /// Gets or sets the global discount rate.
        /// </summary>
        /// <value>The global discount rate.</value>
        Nullable<double> GlobalDiscountRate { get; set; }

        /// <summary>
        /// Gets or sets the order status code.
        /// Be carrefull, only warehouse Id are persits to theyr related id. for other like
        /// webshop the status will be add automatically to the default.
        /// </summary>
        /// <value>One of OrderStatus enumeration..</value>
        Nullable<Int16> OrderStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the payment type ID.
        /// </summary>
        /// <value>The payment type ID.</value>
        Nullable<int> PaymentTypeID { get; set; }

        /// <summary>
        /// Gets or sets the name of the payment method.
        /// </summary>
        /// <value>The name of the payment method.</value>
        string PaymentMethodName { get; set; }

        /// <summary>
        /// Gets or sets the shipping info (should be a str concen)
        /// </summary>
        /// <value>The shipping info.</value>
        string ShippingInfo { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping method.
        /// </summary>
        /// <value>The name of the shipping method.</value>
        string ShippingMethodName { get; set; }

        /// <summary>
        /// Gets or sets the shipping amount (vat included).
        /// </summary>
        /// <value>The shipping price vat amount.</value>
        Nullable<double> ShippingPriceVATIncluded { get; set; }

        /// <summary>
        /// Gets or sets the shipping amount (vat excluded).
        /// </summary>
        /// <value>The shipping price vat excluded amount.</value>
        Nullable<double> ShippingPriceVATExcluded { get; set; }

        /// <summary>
        /// Gets or sets the shipping tax rate.
        /// </summary>
        /// <value>The shipping tax rate.</value>
        Nullable<double> ShippingTaxRate { get; set; }

        /// <summary>
        /// Gets or sets the payment fees VAT included amount.
        /// </summary>
        /// <value>The payment fees VAT included amount.</value>
        Nullable<double> PaymentFeesVATIncluded { get; set; }

        /// <summary>
        /// Gets or sets the payment fees VAT excluded amount.
        /// </summary>
        /// <value>The payment fees VAT excluded  amount.</value>
        Nullable<double> PaymentFeesVATExcluded { get; set; }

        /// <summary>
        /// Gets or sets the payment fees tax rate.
        /// </summary>
        /// <value>The payment fees tax rate.</value>
        Nullable<double> PaymentFeesTaxRate { get; set; }

        /// <summary>
        /// Gets or sets the special instructions.
        /// </summary>
        /// <value>The special instructions.</value>
        string SpecialInstructions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [compute order in VAT excluded mode].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [compute order in VAT excluded mode]; otherwise, <c>false</c>.
        /// </value>
        Nullable<bool> ComputeOrderInVATExcludedMode { get; set; }

        /// <summary>
        /// Gets or sets the VAT number.
        /// </summary>
        /// <value>The VAT number.</value>
        string VATNumber { get; set; }

        /// <summary>
        /// Gets or sets the language ISO code.
        /// </summary>
        /// <value>The language ISO code.</value>
        string LanguageISOCode { get; set; }

        /// <summary>
        /// Gets or sets the source order id (if entry format is webshop, this value must be null)
        /// </summary>
        /// <value>The source order id.</value>
        string SourceOrderId { get; set; }

        /// <summary>
        /// Gets or sets the order source type id. (see Enum.OrderSourceType)
        /// </summary>
        /// <value>The source type id.</value>
        Nullable<byte> SourceTypeId { get; set; }

        /// <summary>
        /// Gets or sets the currency ISO code.
        /// </summary>
        /// <value>The currency ISO code.</value>
        string CurrencyISOCode { get; set; }


        /// <summary>
        /// Get or Set the GrandTotalVATIncluded (Only Used to update the Eco Taxe From outside the Cart API)
        /// </summary>
        Nullable<double> GrandTotalVATIncluded { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [apply loyalty program].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [apply loyalty program]; otherwise, <c>false</c>.
        /// </value>
        Nullable<bool> ApplyLoyaltyProgram { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [update stock].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [update stock]; otherwise, <c>false</c>.
        /// </value>
        Nullable<bool> UpdateStock { get; set; }


        /// <summary>
        /// Get or set usertypology if he asked for a fature or a credit bill
        /// </summary>
        Nullable<byte> UserTypology { get; set; }


        /// <summary>
        /// Gets or sets the name of the legal.
        /// </summary>
        /// <value>The name of the legal.</value>
        string LegalForm { get; set; }

        /// <summary>
        /// Gets or sets the NAF code.
        /// </summary>
        /// <value>The NAF code.</value>
        string NAFCode { get; set; }
    }
}
