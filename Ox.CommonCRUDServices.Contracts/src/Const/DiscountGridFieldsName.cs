/*
 * Holds the single Code key for discount grid records as a compile-time constant.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class DiscountGridFieldsName
    {
        public const String Code = "Code";
    }
}
