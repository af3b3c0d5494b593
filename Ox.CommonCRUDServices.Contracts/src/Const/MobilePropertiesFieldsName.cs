/*
 * Holds the LogoFileName and VersionActive keys for mobile properties.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class MobilePropertiesFieldsName
    {
        public const String LogoFileName = "LogoFileName";
        public const String VersionActive = "VersionActive";
    }
}
