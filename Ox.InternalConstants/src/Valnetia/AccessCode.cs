/*
 * Builds access codes from numeric group and action ids. FormatAccessCode is a composite format
 * string with two slots, and FormatAllAccess is AllAccess inside brackets.
 */
using System.Security.Permissions;

namespace Ox.InternalConstants.Valnetia
{
    [ReflectionPermissionAttribute(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    static class AccessCode
    {
        public static class ActionId
        {
            public const int Read = 0;
            public const int Update = 1;
            public const int Insert = 2;
            public const int Delete = 3;
        }

        public static class GroupId
        {
            public const int None = 0;
            public const int Product = 15;
            public const int User = 47;
            public const int Image = 12;
            public const int Order = 27;
            public const int SalesRep = 48;
            public const int CampaignTracking = 59;
            public const int DiscountRule = 23;
        }

        /// <summary>
        /// Formatting with 15 and 1, for example, produces "[15:1]".
        /// </summary>
        public const string FormatAccessCode = "[{0}:{1}]";
        public const string AllAccess = "*";
        public const string FormatAllAccess = "[*]";
    }
}
