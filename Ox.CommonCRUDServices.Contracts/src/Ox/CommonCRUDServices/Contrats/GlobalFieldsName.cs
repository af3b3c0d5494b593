/*
 * Shared field-name string constants for identifiers and timestamps. Several values differ in
 * letter case from their constant names, such as OxID holding "OxId", so use the constant rather
 * than retyping its name.
 */
namespace Ox.CommonCRUDServices.Contrats
{
    public static class GlobalFieldsName
    {
        public const string ValnetiaId = "ValnetiaID";
        public const string OxID = "OxId";
        public const string AccountsId = "AccountsId";
        public const string AccountId = "AccountId";
        public const string Id = "ID";
        public const string LastModified = "LastModified";
        public const string Created = "Created";
        public const string Modified = "Modified";
        public const string Uploaded = "Uploaded";
        public const string SentToValnetia = "SentToValnetia";
    }
}
