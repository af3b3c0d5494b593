/*
 * Names the two keys that pair a user category with its accounting account.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingUserCategorySettingsFieldsName
    {
        public const String UserCategory = "UserCategory";
        public const String UserCategoryAccount = "UserCategoryAccount";
    }
}
