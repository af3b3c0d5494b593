using System;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Les paramètres du connecteur courant
	/// </summary>
	public interface IConnectorCallBackArgs : IDisposable
	{
		/// <summary>
		/// L'entité courant
		/// </summary>
		ISchemaEntity SchemaEntity { get; }
	}
}
