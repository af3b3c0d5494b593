/*
 * Category kinds, category field names and depth limits for the CRUD service. CategoryDefaultValue
 * repeats the CategoryType numbers as plain ints, so the two must be changed together.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    [System.Serializable]
    public enum CategoryType
    {
        Product = 6,
        ProductFamily = 600,
        Image = 1000,
        User = 1002
    }

    public static class CategoryFieldsName
    {
        public const string CatCode = "CatCode";
        public const string Name = "Name";
        public const string Description = "Description";
        public const string ImgFileName = "ImgFileName";
        public const string ParentCatID = "ParentCatID";
        public const string MetaTitle = "MetaTitle";
        public const string MetaDescription = "MetaDescription";
        public const string MetaKeywords = "MetaKeywords";
        public const string ExternalID = "ExternalID";
        public const string Header = "Header";
        public const string LangID = "LangID";
        public const string LogicalName = "LogicalName";
        public const string MobileHeader = "MobileHeader";
        public const string CanonicalURL = "CanonicalURL";
        public const string Visibility = "Visibility";

        public static class CategoryDefaultValue
        {
            /// <summary>
            /// MaxDepth 10 matches CategoryMaxLevel.Product.
            /// </summary>
            public const int MaxDepth = 10;

            /// <summary>
            /// Same numbers as CategoryType.Product, ProductFamily, User and Image, as ints for use
            /// where the enum is not used.
            /// </summary>
            public const int CategoryTypeProduct = 6;
            public const int CategoryTypeProductFamily = 600;
            public const int CategoryTypeUser = 1002;
            public const int CategoryTypeImage = 1000;
        }
    }

    /// <summary>
    /// No ProductFamily member is given here, unlike in CategoryType.
    /// </summary>
    [System.Serializable]
    public enum CategoryMaxLevel
    {
        Product = 10,
        Image = 5,
        User = 1
    }
}
