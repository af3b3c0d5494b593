/*
 * Three string constants for order source type fields, each holding its own identifier as its
 * value.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderSourceTypeFieldsName
    {
        public const string Name = "Name";
        public const string ExternalID = "ExternalID";
        public const string ExternalName = "ExternalName";
    }
}
