namespace OxConnectorEntity
{
	/// <summary>
	/// Delegation de blocage du changement de la definition de l'entite schema a l'idle
	/// </summary>
	public delegate void SchemaEntityIgnoreIdleErrorChangingHandler(object sender, SchemaEntityIgnoreIdleErrorChangingArgs args);
}
