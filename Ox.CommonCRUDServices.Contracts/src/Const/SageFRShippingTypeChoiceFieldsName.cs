

/*
 * Three string constants equal to their identifiers; Exclude here takes the place of Include in
 * the glossary constants.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageFRShippingTypeChoiceFieldsName
    {
        // Fields
        public const string Number = "Number";
        public const string Name = "Name";
        public const string Exclude = "Exclude";
	}
}
