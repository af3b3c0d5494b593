/*
 * Handler signatures for the BeforeNewEntity and NewEntity data table events.
 */
namespace OxConnectorEntity
{
    public delegate void DataTableBeforeNewEntityHandler(object sender, DataTableBeforeNewEntityArgs args);
    public delegate void DataTableNewEntityHandler(object sender, DataTableNewEntityArgs args);
}
