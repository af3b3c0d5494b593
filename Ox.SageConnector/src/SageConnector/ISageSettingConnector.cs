namespace Ox.SageConnector
{
	/// <summary>
	/// Settings of the Sage connector: the database settings with their per-table predicates.
	/// </summary>
	public interface ISageSettingConnector : OxConnectorEntity.IDBSettingConnector
	{
	}
}
