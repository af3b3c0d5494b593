/*
 * Holds the constant 4 as a byte for ZoomPosition, whereas IUpdateProductStoredProcedure declares
 * ZoomPosition as int?.
 */
namespace Ox.CommonCRUDServices.Contracts
{
    public static class ProductDefaultValues
    {
        public const byte ZoomPosition = 4;
    }
}
