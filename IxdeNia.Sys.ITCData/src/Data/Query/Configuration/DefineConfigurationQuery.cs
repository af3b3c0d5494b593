/*
 * Ways to define a query configuration; Manuel is 0, the default.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
    public enum DefineConfigurationQuery
    {
        Manuel,
        InstanceQuery,
        TypeClasseMappee
    }
}
