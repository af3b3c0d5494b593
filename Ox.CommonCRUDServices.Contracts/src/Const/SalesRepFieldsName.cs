/*
 * Five string constants equal to their identifiers: a code, first and last name, e-mail and a
 * ToDelete marker.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SalesRepFieldsName
    {
        // Fields   
        public const string Code = "Code";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string Email = "Email";
        public const string ToDelete = "ToDelete";
    }
}
