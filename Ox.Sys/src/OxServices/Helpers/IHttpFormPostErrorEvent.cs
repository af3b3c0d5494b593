/*
 * Exposes the SendError event with the HttpFormPostErrorHandler signature.
 */
namespace Ox.Sys.OxServices.Helpers
{
    public interface IHttpFormPostErrorEvent
    {
        event HttpFormPostErrorHandler SendError;
    }
}
