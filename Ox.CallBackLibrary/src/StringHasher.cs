/// <summary>
/// Computes a 32-bit FNV-1a hash over a string's chars; null gives 0, and an empty string gives the
/// seed value.
/// </summary>
sealed class StringHasher
{
    // FNV-1a implementation (http://en.wikipedia.org/wiki/FNV_hash)
    internal static uint ComputeStringHash(string s)
    {
        uint hash = 0;
        if (s != null)
        {
            hash = 2166136261;
            for (int i = 0; i < s.Length; i++)
            {
                hash = (hash ^ s[i]) * 16777619;
            }
        }
        return hash;
    }
}
