/*
 * Sentinel text "#null#", distinct from a real null or an empty string.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class ResetBackOfficeData
    {
        public const string Value = "#null#";
    }
}
