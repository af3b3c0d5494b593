/*
 * String constants naming web page fields: name, file name, type, property flags, language, remote
 * URL, last-modified time and file size, each value equal to its member name.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class WebPageFieldsName
    {
        public const string Name = "Name";

        public const string FileName = "FileName";

        public const string Type = "Type";

        public const string PropFlags = "PropFlags";

        public const string LangID = "LangID";

        public const string RemoteURL = "RemoteURL";

        public const string LastModified = "LastModified";

        public const string FileSize = "FileSize";
    }
}
