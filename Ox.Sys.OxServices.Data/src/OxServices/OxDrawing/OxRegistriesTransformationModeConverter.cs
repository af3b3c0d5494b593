using System;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Type convertor spécifique au <see cref="OxTransformationMode"/>
	/// </summary>
	[HostProtection(SecurityAction.LinkDemand, SharedState=true)]
	internal sealed class OxRegistriesTransformationModeConverter : OxAbstractRegistriesTransformationModeConverter
	{
		/// <summary>
		/// Public parameterless constructor so the component model can create the converter from
		/// the attribute.
		/// </summary>
		public OxRegistriesTransformationModeConverter()
		{
			
		}
	}
}
