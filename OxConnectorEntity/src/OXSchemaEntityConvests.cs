/*
 * Changing and Changed handler signatures for a schema entity's ignore-column setting.
 */
namespace OxConnectorEntity
{
    public delegate void SchemaEntityIgnoreColumnChangingHandler(object sender, SchemaEntityIgnoreColumnChangingArgs args);
    public delegate void SchemaEntityIgnoreColumnChangedHandler(object sender, SchemaEntityIgnoreColumnChangedArgs args);

}
