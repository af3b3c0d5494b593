/*
 * Order interface and transport kinds stored as short; a default transport value reads as None.
 */
namespace Ox.InternalConstants.Enum
{
    public enum ShippingInterfaceType : short
    {
        WebSite = 0,
        MobileSite = 1,
        MOTO = 2
    }

    public enum ShippingTransportType : short
    {
        None = 0,
        ClickAndCollect = 1,
        CollectionPoint = 2,
        PickUpPoint = 3,
        Carrier = 4,
        ElectronicTickets = 5
    }
}
