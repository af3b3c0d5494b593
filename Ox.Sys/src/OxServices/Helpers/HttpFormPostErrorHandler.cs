/*
 * Event signature for errors raised while posting an HTTP form.
 */
namespace Ox.Sys.OxServices.Helpers
{
    public delegate void HttpFormPostErrorHandler(object sender, HttpFormPostErrorArgs args);
}
