namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Marks the built-in schema builders, whose metadata may leave out the length column.
    /// </summary>
    internal interface IInternaltProviderBuilderDbSchema : IOxProviderBuilderDbSchema
    {
    }
}
