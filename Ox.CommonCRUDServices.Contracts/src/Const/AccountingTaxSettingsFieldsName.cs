/*
 * Names the two keys that pair a tax rate with its accounting account.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingTaxSettingsFieldsName
    {
        public const String TaxRate = "TaxRate";
        public const String TaxAccount = "TaxAccount";
    }
}
