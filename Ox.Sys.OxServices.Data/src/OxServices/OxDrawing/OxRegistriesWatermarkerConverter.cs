/*
 * Gives a type converter its list of watermark kinds, read from the shared
 * OxTransformationImage.WaterMarkerSupported registry rather than built here.
 */
using System.ComponentModel;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.OxDrawing
{
	[HostProtection(SecurityAction.LinkDemand, SharedState = true)]
	internal sealed class OxRegistriesWatermarkerConverter : OxDrawingConverter<OxWaterMarkerInfo, OxWaterMarker>
	{
		protected internal override IOxDrawingClassInfo<OxWaterMarker>[] GetValues(ITypeDescriptorContext context)
		{
			return OxTransformationImage.WaterMarkerSupported;
		}
	}
}
