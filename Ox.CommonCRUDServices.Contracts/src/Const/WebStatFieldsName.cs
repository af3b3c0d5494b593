/*
 * String constants naming the eight fields of a web statistics row. Values equal member names,
 * including the short ADMode, CCode, WPID and PBLangID keys.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class WebStatFieldsName
    {
        public const string Date = "Date";

        public const string ADMode = "ADMode";

        public const string CCode = "CCode";

        public const string ViewCode = "ViewCode";

        public const string WPID = "WPID";

        public const string PBLangID = "PBLangID";

        public const string SessionCount = "SessionCount";

        public const string PageCount = "PageCount";
    }
}
