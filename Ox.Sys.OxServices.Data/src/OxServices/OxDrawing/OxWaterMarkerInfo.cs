/*
 * Common base for registry entries whose NewDrawingClass produces OxWaterMarker instances.
 */
namespace Ox.Sys.OxServices.OxDrawing
{
	public abstract class OxWaterMarkerInfo : OxDrawingClassInfo<OxWaterMarker>
	{
		protected OxWaterMarkerInfo() : base() { }
	}
}
