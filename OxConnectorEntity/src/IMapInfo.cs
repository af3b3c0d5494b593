namespace OxConnectorEntity
{
    /// <summary>
    /// Mapping state shared by the mapped items of a schema.
    /// </summary>
    public interface IMapInfo
    {
        /// <summary>
        /// True when the mapping holds at least one error.
        /// </summary>
        bool IsError { get; }
    }
}
