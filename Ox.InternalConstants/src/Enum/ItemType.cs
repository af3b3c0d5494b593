/*
 * Item kinds, where the default value 0 reads as Undefined.
 */
namespace Ox.InternalConstants.Enum
{
    public enum ItemType
    {
        Undefined = 0,
        TangibleItem = 1,
        UnTangibleItem = 2
    }
}
