/*
 * Lists the general accounting setting keys: sales and payment journals; customer, sales,
 * shipping, tax, discount and eco-tax accounts; export path; default software format; and a
 * SendMail flag. Each value equals its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingSettingsFieldsName
    {
        public const String SalesJournal = "SalesJournal";
        public const String PaymentJournal = "PaymentJournal";
        public const String PaymentAccount = "PaymentAccount";
        public const String CustomersAccountNoType = "CustomersAccountNoType";
        public const String CustomersAccount = "CustomersAccount";
        public const String SalesAccount = "SalesAccount";
        public const String ShippingAccount = "ShippingAccount";
        public const String SalesTaxAccount = "SalesTaxAccount";
        public const String DiscountAccount = "DiscountAccount";
        public const String SalesEcoTaxAccount = "SalesEcoTaxAccount";
        public const String ApplyDiscountAccounting = "ApplyDiscountAccounting";
        /// <summary>
        /// CompleteAccountNumberWithZeros and AccountMaxLength are separate keys; this class does
        /// not tie one value to the other.
        /// </summary>
        public const String CompleteAccountNumberWithZeros = "CompleteAccountNumberWithZeros";
        public const String AccountMaxLength = "AccountMaxLength";
        public const String DestinationPath = "DestinationPath";
        public const String DefaultSoftwareFormat = "DefaultSoftwareFormat";
        public const String SendMail = "SendMail";
    }
}
