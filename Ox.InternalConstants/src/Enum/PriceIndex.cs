/*
 * Zero-based price positions, PriceN being N − 1, with None = −1 meaning no price.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum PriceIndex
    {
        None = -1,

        Price1 = 0,
        Price2 = 1,
        Price3 = 2,
        Price4 = 3,
        Price5 = 4,
        Price6 = 5,
        Price7 = 6,
        Price8 = 7,
        Price9 = 8,
        Price10 = 9
    }
}
