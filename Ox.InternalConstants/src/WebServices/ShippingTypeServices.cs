/*
 * Holds shipping type keys as consts equal to their names, using the same six verbs as
 * SalesRepServices in a different order, with no per-field entries.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class ShippingTypeServices
    {
        public const string ShippingTypeGet = "ShippingTypeGet";
        public const string ShippingTypeGetList = "ShippingTypeGetList";
        public const string ShippingTypeAdd = "ShippingTypeAdd";
        public const string ShippingTypeUpdate = "ShippingTypeUpdate";
        public const string ShippingTypeImport = "ShippingTypeImport";
        public const string ShippingTypeDelete = "ShippingTypeDelete";
    }
}
