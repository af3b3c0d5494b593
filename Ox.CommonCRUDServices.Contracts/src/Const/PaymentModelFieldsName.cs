/*
 * Four payment model field names held as string constants. All four strings also appear in
 * PaymentTypeFieldsName.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class PaymentModelFieldsName
    {
        public const string Name = "Name";
        public const string IsDefault = "IsDefault";
        public const string ExternalID = "ExternalID";
        public const string AccountNumber = "AccountNumber";
    }
}
