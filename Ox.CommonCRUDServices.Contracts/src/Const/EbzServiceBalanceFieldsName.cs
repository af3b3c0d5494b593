/*
 * Lists the keys for a service balance row: service code, credits and CreditsBackup, site name,
 * last activity date and UnSubscribe. EbzServiceFieldsName.Name resolves to the same
 * "EbzServiceCode" key.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class EbzServiceBalanceFieldsName
    {
        public const String EbzServiceCode = "EbzServiceCode";
        public const String Credits = "Credits";
        public const String eBIZSiteName = "eBIZSiteName";
        public const String LastActivityDate = "LastActivityDate";
        public const String CreditsBackup = "CreditsBackup";
        public const String UnSubscribe = "UnSubscribe";
    }
}
