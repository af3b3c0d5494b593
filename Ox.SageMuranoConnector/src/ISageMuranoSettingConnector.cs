namespace Ox.SageMuranoConnector
{
    /// <summary>
    /// Represents a settings configurations contract for the SageMurano connector.
    /// </summary>
    public interface ISageMuranoSettingConnector
        : OxConnectorEntity.IDBSettingConnector
    {
        /// <summary>
        /// Represents the Db Connection provider connection string.
        /// </summary>
        string ConnectionString
        {
            // The connection string used by the database provider for this connector.
            get;
            set;
        }
    }
}
