/*
 * Names the two keys that pair a payment method with its accounting account.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingPaymentSettingsFieldsName
    {
        public const String PaymentMethod = "PaymentMethod";
        public const String PaymentAccount = "PaymentAccount";
    }
}
