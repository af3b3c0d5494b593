/*
 * Fallback converter that reports no conversion in either direction. If ConvertTo is called
 * anyway, it wraps the input value unchanged in a successful result, so callers that skip
 * CanConvertTo get the raw value back.
 */
using System;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Helpers;

namespace OxConnectorEntity.Rules
{
	[Serializable]
	internal sealed class DefaultConnectorDataConvertNotSupported : AbstractConnectorDataConverter
	{
		public DefaultConnectorDataConvertNotSupported()
		{ }

		public override bool CanConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value)
		{ return false; }

		public override IDataResult<object> ConvertTo(object contextCall, IMapMemberEntity mapMemberEntity, object value)
		{ return ResultServiceHelper.NewDataResultOk(value); }

		public override bool CanConvertTo(object contextCall, IMapColumn mapColumn, object value)
		{ return false; }

		public override IDataResult<object> ConvertTo(object contextCall, IMapColumn mapColumn, object value)
		{ return ResultServiceHelper.NewDataResultOk(value); }
	
	}
}
