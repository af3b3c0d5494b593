/*
 * Holds the single Name key for brand records as a compile-time constant.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class BrandFieldsName
    {
        public const String Name = "Name";
    }
}
