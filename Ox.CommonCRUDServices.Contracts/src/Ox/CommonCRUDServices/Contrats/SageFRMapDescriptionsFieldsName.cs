/*
 * Field-name strings for Sage FR map description records, including the glossary start and end
 * dates and its language.
 */
namespace Ox.CommonCRUDServices.Contrats
{
    public static class SageFRMapDescriptionsFieldsName
    {
        public const string Language = "Language";
        public const string TabNumber = "TabNumber";
        public const string SageGlossaryStartDate = "SageGlossaryStartDate";
        public const string SageGlossaryEndDate = "SageGlossaryEndDate";
        public const string SageLanguage = "SageLanguage";
    }
}
