/*
 * String constants naming web account fields. Values match member names exactly, including the
 * lower-case eBIZ prefix, so that casing is part of each value.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class WebAccountFieldsName
    {
        public const string eBIZSitePassword = "eBIZSitePassword";

        public const string eBIZwebSiteID = "eBIZwebSiteID";

        public const string eBIZSiteName = "eBIZSiteName";

        public const string AccEMail = "AccEMail";

        public const string RestrictedAdmin = "RestrictedAdmin";
    }
}
