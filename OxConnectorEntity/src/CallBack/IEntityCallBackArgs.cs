using System.Data;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Les paramètres d'appel
	/// </summary>
	public interface IEntityCallBackArgs : IConnectorCallBackArgs
	{
		/// <summary>
		/// L'index de ligne
		/// </summary>
		int IdxRow { get; }

		/// <summary>
		/// La ligne courant
		/// </summary>
		DataRow CurrentRow { get; }
	}
}
