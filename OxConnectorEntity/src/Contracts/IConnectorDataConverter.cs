using System;
using System.ComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.Contracts
{
	/// <summary>
	/// Le service de convertion du connecteur dynamique
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public interface IConnectorDataConverter : IDisposable
	{
		/// <summary>
		/// Retourne si on peut convertir le type en celui demandé
		/// </summary>
		bool CanConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value);

		/// <summary>
		/// Retourne le type convertit si il est possible
		/// </summary>
		IDataResult<object> ConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value);

		/// <summary>
		/// Retourne si on peut convertir le type en celui demandé
		/// </summary>
		bool CanConvertTo(object contextCall, IMapColumn mapColumn, object value);

		/// <summary>
		/// Retourne le type convertit si il est possible
		/// </summary>
		IDataResult<object> ConvertTo(object contextCall, IMapColumn mapColumn, object value);
	}
}
