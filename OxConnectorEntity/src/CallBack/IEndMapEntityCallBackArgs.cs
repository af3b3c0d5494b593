using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Les parametres du callback d'insert/update
	/// </summary>
	public interface IEndMapEntityCallBackArgs : IBeginMapEntityCallBackArgs
	{
		/// <summary>
		/// Les résultats de l'opération
		/// </summary>
		IResult[] Results { get; }
	}
}
