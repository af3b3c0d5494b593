/*
 * Tokens for category keyword text. Separators and the end marker are bracketed, and each field
 * prefix ends in "[=]".
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class KeyWordServiceCRUD
    {
        public static class Category
        {
            public const string KW_Sep = "[/]";
            /// <summary>
            /// "\\" in C# is a single backslash character.
            /// </summary>
            public const string KW_SimpleSep = "\\";
            public const string KW_Name = "Name[=]";
            public const string KW_End = "[|]";
            public const string KW_Img = "Img[=]";
            public const string KW_Desc = "Desc[=]";
            public const string KW_Header = "Header[=]";
            public const string KW_MetaDesc = "MetaDesc[=]";
            /// <summary>
            /// Its text is "MetaKW[=]", shorter than the constant's name.
            /// </summary>
            public const string KW_MetaKeyWords = "MetaKW[=]";
            public const string KW_MetaTitle = "MetaTitle[=]";
            public const string KW_MobileHeader = "MobileHeader[=]";
        }
    }
}
