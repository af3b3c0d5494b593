/*
 * Lists the keys for domain name entries: the domain, its site name, a starting language ID, and
 * Expired and Position keys.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class DomainNameFieldsName
    {
        public const String DomainName = "DomainName";
        public const String SiteName = "SiteName";
        public const String LangIDStart = "LangIDStart";
        public const String Expired = "Expired";
        public const String Position = "Position";
    }
}
