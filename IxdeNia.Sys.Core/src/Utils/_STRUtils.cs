/*
 * Tests whether a string is null, empty or all white space.
 */
namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// All method helper for the string...
    /// </summary>
    internal static class _STRUtils
    {
        public static bool IsNullOrWhiteSpace(string value)
        {
            if (value != null)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (!char.IsWhiteSpace(value[i]))
                    {
                        return false;
                    }
                }
            }
            // Reached for null, for empty text where the loop never runs, and when every character
            // is white space.
            return true;
        }
    }
}
