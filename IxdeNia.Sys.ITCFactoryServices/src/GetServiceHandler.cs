/*
 * Delegate that resolves a service name to a service object.
 */
namespace IxdeNia.Sys.ITCFactoryServices
{
    public delegate object GetServiceHandler(string in_NameService);
}
