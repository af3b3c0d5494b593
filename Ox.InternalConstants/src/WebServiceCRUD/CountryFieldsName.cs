/*
 * Country field names, each string equal to its identifier. There are two sets of name fields:
 * seven numbered slots and eight language-coded ones.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class CountryFieldsName
    {
        public const string Code = "Code";
        public const string Name = "Name";

        //Country/Language
        public const string NameL1 = "NameL1";

        /// <summary>
        /// The numbered slots run NameL1 to NameL7.
        /// </summary>
        public const string NameL2 = "NameL2";
        public const string NameL3 = "NameL3";
        public const string NameL4 = "NameL4";
        public const string NameL5 = "NameL5";
        public const string NameL6 = "NameL6";
        public const string NameL7 = "NameL7";

        //Language
        public const string Name_FR = "Name_FR";

        public const string Name_EN = "Name_EN";
        public const string Name_ES = "Name_ES";
        public const string Name_DE = "Name_DE";
        public const string Name_IT = "Name_IT";
        public const string Name_NL = "Name_NL";
        public const string Name_CA = "Name_CA";
        public const string Name_PT = "Name_PT";
        /// <summary>
        /// The language-coded set uses two-letter codes: FR, EN, ES, DE, IT, NL, CA, PT.
        /// </summary>
        public const string Visible = "Visible";
    }
}
