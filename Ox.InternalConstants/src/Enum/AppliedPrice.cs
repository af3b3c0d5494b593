/*
 * PriceN is not N: written in hex, each value is N in binary, for example Price6 = 272 = 0x110,
 * and 110 is binary 6.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum AppliedPrice
    {
        Price1 = 1,
        Price2 = 16,
        Price3 = 17,
        Price4 = 256,
        Price5 = 257,
        Price6 = 272,
        Price7 = 273,
        Price8 = 4096,
        Price9 = 4097,
        Price10 = 4112
    }
}
