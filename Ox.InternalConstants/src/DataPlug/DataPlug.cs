/*
 * Holds fixed text for the data plug: one public marker string for characteristics and, in an
 * internal class, the names of startup arguments. Every member is const, so its value is copied
 * into calling code at compile time, and changing one means rebuilding that code.
 */
using System.Security.Permissions;

namespace Ox.InternalConstants.DataPlug
{
    public static class CharacteristicsConst
    {
        public const string SupportAllLanguages = ">>>***<<<";
    }

    [ReflectionPermissionAttribute(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    static class StartupArgs
    {
        /// <summary>
        /// The casing is not uniform (Debug and OxPlugIn against upper-case others), so any
        /// case-sensitive match against arguments needs exactly these spellings.
        /// </summary>
        internal const string Debug = "Debug";
        internal const string PROD = "PROD";
        internal const string SANDBOX = "SANDBOX";
        internal const string WEBTEST = "WEBTEST";
        internal const string URL = "URL";
        internal const string TESTURL = "TESTURL";
        internal const string OxCopieSite = "OXCOPIESITE";
        internal const string OxPlugIn = "OxPlugIn";
        internal const string NOSCHEDULER = "NOSCHEDULER";
        internal const string AUTOCONNECT = "AUTOCONNECT";
        internal const string EXTERNAL_STOP = "EXTERNAL_STOP";
        internal const string SERVICEMODE = "SERVICEMODE";
        internal const string INSTANCEID = "INSTANCEID";
    }
}
