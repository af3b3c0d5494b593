/*
 * Holds the two product tax class keys, Name and ExternalID.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public static class ProductTaxClassesFieldsName
    {
        public const string Name = "Name";
        public const string ExternalID = "ExternalID";
    }
}
