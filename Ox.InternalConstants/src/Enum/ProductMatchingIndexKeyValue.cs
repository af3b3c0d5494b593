/*
 * Keys a product can be matched on; the default 0 is ProductCode.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum ProductMatchingIndexKeyValue : short
    {
        ProductCode = 0,
        ProductCodeLanguage = 1,
        ProductOxID = 2,
    }
}
