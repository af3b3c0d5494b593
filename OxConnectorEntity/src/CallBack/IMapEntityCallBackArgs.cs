using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Le context d'appel du callback
	/// </summary>
	public interface IMapEntityCallBackArgs : IEntityCallBackArgs
	{
		/// <summary>
		/// Le contexte precedent
		/// </summary>
		IResult Result { get; }

		/// <summary>
		/// L'entité courante 
		/// </summary>
		object CurrentEntity { get; }
	}
}
