/*
 * Handler signature for schema entity error events that carry SchemaEntityErrorArgs.
 */
namespace OxConnectorEntity
{
    public delegate void SchemaEntityErrorHandler(object sender, SchemaEntityErrorArgs args);
}
