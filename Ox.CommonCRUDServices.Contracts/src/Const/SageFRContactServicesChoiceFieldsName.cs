/*
 * Three string constants for a contact service choice: its number, name and an Include key.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class SageFRContactServicesChoiceFieldsName
    {
        public const string Number = "Number";
        public const string Name = "Name";
        public const string Include = "Include";
    }
}
