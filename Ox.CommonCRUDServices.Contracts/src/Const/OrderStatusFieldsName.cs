/*
 * Holds the field names of an order status as string constants equal to their identifiers. It has
 * a Code key, a Name key with numbered variants, and a Description key with language-suffixed
 * variants.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderStatusFieldsName
    {
        public const string Code = "Code";
        public const string Name = "Name";
        public const string NameL1 = "NameL1";
        public const string NameL2 = "NameL2";
        public const string NameL4 = "NameL4";
        public const string Description = "Description";
        /// <summary>
        /// The description exists both as one plain key and as four keys with FR, EN, ES and IT
        /// suffixes.
        /// </summary>
        public const string DescriptionFR = "DescriptionFR";
        public const string DescriptionEN = "DescriptionEN";
        public const string DescriptionES = "DescriptionES";
        public const string DescriptionIT = "DescriptionIT";
    }
}
