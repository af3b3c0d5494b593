/*
 * Whether a service method is called synchronously, the zero default, or asynchronously.
 */
namespace Ox.Sys.OxServices
{
    public enum ServiceMethodAppeal
    {
        Sync = 0,
        Async = 1
    }
}
