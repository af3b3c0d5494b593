/*
 * Handler pairs for a map column, a Changing and a Changed event each: column name, ignore column
 * and ignore idle error; IMapColumn exposes the last pair.
 */
namespace OxConnectorEntity
{
    public delegate void MapColumnColumnNameChangedHandler(object sender, MapColumnColumnNameChangedArgs args);
    public delegate void MapColumnColumnNameChangingHandler(object sender, MapColumnColumnNameChangingArgs args);
    public delegate void MapColumnIgnoreColumnChangedHandler(object sender, MapColumnIgnoreColumnChangedArgs args);
    public delegate void MapColumnIgnoreColumnChangingHandler(object sender, MapColumnIgnoreColumnChangingArgs args);
    public delegate void MapColumnIgnoreIdleErrorChangedHandler(object sender, MapColumnIgnoreIdleErrorChangedArgs args);
    public delegate void MapColumnIgnoreIdleErrorChangingHandler(object sender, MapColumnIgnoreIdleErrorChangingArgs args);
}
