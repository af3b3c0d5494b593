/*
 * Base for converters that move values between entity members and connector columns. Each
 * direction has a CanConvertTo check and a ConvertTo that returns a data result. Subclasses supply
 * all four members; the base adds only OxObject behaviour.
 */
using System;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity.Rules
{
	[Serializable]
	public abstract class AbstractConnectorDataConverter : OxObject, Contracts.IConnectorDataConverter
	{
		public abstract bool CanConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value);
		public abstract IDataResult<Object> ConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value);

		public abstract bool CanConvertTo(object contextCall, IMapColumn mapColumn, object value);
		public abstract IDataResult<Object> ConvertTo(object contextCall, IMapColumn mapColumn, object value);
			
		protected AbstractConnectorDataConverter()
		{ }

	}
}
