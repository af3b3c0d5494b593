using System.ComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.CallBack
{
	/// <summary>
	/// Callback de valeur
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public interface IMapMemberEntityCallBack : IConnectorCallBack
	{
		/// <summary>
		/// Retourne ou modifie l'entité courante
		/// </summary>
		IDataResult<object> GetValue(object sender, IMapMemberEntityCallBackArgs args);
	}
}
