/*
 * Holds six string constants, each equal to its identifier, so code can refer to these names
 * through compiler-checked symbols rather than literals.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageFRGlossaryFieldsName
    {
        // Fields   
        public const string Number = "Number";
        public const string Name = "Name";
        public const string Include = "Include";
        public const string Language = "Language";
        public const string SageLanguage = "SageLanguage";
        public const string LongDesc = "LongDesc";
    }
}
