/*
 * Names the two keys that pair an item category with its accounting account.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingItemCategorySettingsFieldsName
    {
        public const String ItemCategory = "ItemCategory";
        public const String ItemCategoryAccount = "ItemCategoryAccount";
    }
}
