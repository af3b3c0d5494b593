/*
 * Field-name strings used for EBP map description records.
 */
namespace Ox.CommonCRUDServices.Contrats
{
    public static class EBPMapDescriptionsFieldsName
    {
        public const string Language = "Language";
        public const string TabNumber = "TabNumber";
        public const string EBPField = "EBPField";
    }
}
