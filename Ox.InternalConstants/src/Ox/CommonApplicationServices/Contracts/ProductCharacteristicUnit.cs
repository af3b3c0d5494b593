/*
 * Enums for attribute display, type, text kind, code method and displayed option, shared through
 * the contracts namespace. DisplayType and AttributeDisplayedOption use the same numbers, 0 and 1,
 * for the same two choices.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    [System.Serializable]
    public enum DisplayType
    {
        DropDownList = 0,

        OptionsList = 1
    }

    [System.Serializable]
    public enum ProductAttributeType : short
    {
        None = 0,

        Material = 1,

        Intangible = 2
    }

    [System.Serializable]
    public enum AttributeTextType
    {
        SingleLine = 1,

        MultipleLine = 2,

        /// <summary>
        /// Each required variant is 256 plus its base kind: SingleLineRequired is 256 + 1 = 257 and
        /// MultipleLineRequired is 256 + 2 = 258.
        /// </summary>
        SingleLineRequired = 257,

        MultipleLineRequired = 258,

        /// <summary>
        /// Whose text a product's text attribute holds: the product's own or an attribute's.
        /// </summary>
        Product = 3,

        Attribute = 4
    }

    [System.Serializable]
    public enum AttributeCodeMethod : byte
    {
        Concatenate = 0,

        Replace = 1
    }

    [System.Serializable]
    public enum AttributeDisplayedOption : byte
    {
        DropDownList = 0,

        OptionList = 1
    }
}
