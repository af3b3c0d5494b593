namespace OxConnectorEntity
{
	/// <summary>
	/// Delegation du changement de la definition de l'entite schema a l'idle
	/// </summary>
	public delegate void SchemaEntityIgnoreIdleErrorChangedHandler(object sender, SchemaEntityIgnoreIdleErrorChangedArgs args);
}
