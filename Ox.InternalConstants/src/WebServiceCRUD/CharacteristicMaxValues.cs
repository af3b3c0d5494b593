/*
 * Two fixed limits for characteristics, 50 and 300.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class CharacteristicMaxValues
    {
        public const int MaxCharacteristics = 50;
        public const int MaxValueCharacteristic = 300;
    }
}
