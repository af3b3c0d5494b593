/*
 * A delegate that maps a source Image to a transformed Image.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Ox.Sys.OxServices.OxDrawing
{
	public delegate Image HighTrustTransformationHandler(Image source);
}
