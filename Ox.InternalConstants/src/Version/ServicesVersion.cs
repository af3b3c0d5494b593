/*
 * Statistics service version, kept as text "1.0", not a number.
 */
namespace Ox.InternalConstants.Version
{
    public static class ServicesVersion
    {
        public const string Statistics = "1.0";
    }
}
