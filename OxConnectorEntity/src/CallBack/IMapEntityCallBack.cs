using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Callback pour map entity
	/// </summary>
	public interface IMapEntityCallBack : IConnectorCallBack
	{
		/// <summary>
		/// La methode directe qui execute la fonction
		/// </summary>
		IResult DoBeginCallBack(object sender, IBeginMapEntityCallBackArgs args);

		/// <summary>
		/// La methode directe qui execute la fonction
		/// </summary>
		IResult DoCallBack(object sender, IMapEntityCallBackArgs args);

		/// <summary>
		/// La methode de remontée d'erreur inner
		/// </summary>
		void DoErrorCallBack(object sender, IMapEntityCallBackArgs args);

		/// <summary>
		/// La methode directe qui execute la fonction
		/// </summary>
		void DoEndCallBack(object sender, IEndMapEntityCallBackArgs args);
	}
}
