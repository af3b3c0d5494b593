/*
 * A disposable factory that builds an _IComponentVerX from a metadata provider and versioning
 * settings.
 */
using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " _IComponentVerXFactory "

	public interface _IComponentVerXFactory : IDisposable
	{
		_IComponentVerX NewIComponentVerX(ICustomAttributeProvider provider, IOxSettingVersXControler setting);
	}

	#endregion
}
