/*
 * Four string constants whose values are the same text as their identifiers. Callers can use them
 * as field names instead of repeating the literal strings.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class DravaTixItemReferencesFieldsName
    {
        public const string CardNumber = "CardNumber";
        public const string ItemSKU = "ItemSKU";
        public const string ItemReference = "ItemReference";
        public const string ItemPosition = "ItemPosition";
    }
}
