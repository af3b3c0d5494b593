/*
 * Holds six string constants equal to their identifiers; another class in this namespace declares
 * the identical six names and values, so code using either gets the same strings.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageFRMapCharacteristicsFieldsName
    {
        // Fields   
        public const string Language = "Language";
        public const string CustomizedField = "CustomizedField";
        public const string SupportAllLanguages = "SupportAllLanguages";
        public const string IsMapped = "IsMapped";
        public const string ToDelete = "ToDelete";
        public const string ToTranslate = "ToTranslate";
    }
}
