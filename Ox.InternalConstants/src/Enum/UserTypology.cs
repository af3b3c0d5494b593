/*
 * User typology starting at 1, so a default 0 matches neither member.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum UserTypology : byte
    {
        B2C = 1,
        B2B = 2
    }
}
