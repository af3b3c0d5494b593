/*
 * Holds the user tax class keys, whose values match the product tax class keys.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public static class UserTaxClassesFieldsName
    {
        public const string Name = "Name";
        public const string ExternalID = "ExternalID";
    }
}
