using System.Reflection;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " _IComponentVerX "
	/// <summary>
	/// Internal view of IComponentVerX, identified by its attribute provider.
	/// </summary>
	public interface _IComponentVerX :
		IITCIdInstance<ICustomAttributeProvider, _IComponentVerX>,
		IComponentVerX
	{
	}
	#endregion
}
