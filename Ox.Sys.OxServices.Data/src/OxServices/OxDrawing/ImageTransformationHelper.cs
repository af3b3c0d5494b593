/*
 * Decides whether an image's pixel format allows a transformation. Indexed formats are refused, a
 * fixed list of non-indexed formats and flag values is accepted, and any other value falls through
 * to false. The public entry rejects a null image before it delegates to the internal check, which
 * does no null check of its own.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
#endregion


namespace Ox.Sys.OxServices.OxDrawing
{
    #region----------------Internal Class
    #region----------------ImageTransformationHelper
    internal static class ImageTransformationHelper
    {
        #region InnerIsSupportedTransformation
        /// <summary>
        /// Reads img.PixelFormat directly, so callers must already have ruled out null, as
        /// IsSupportedTransformation does.
        /// </summary>
        internal static Boolean InnerIsSupportedTransformation(Image img)
        {
            switch (img.PixelFormat)
            {
                case PixelFormat.Indexed:
                case PixelFormat.Format1bppIndexed:
                case PixelFormat.Format4bppIndexed:
                case PixelFormat.Format8bppIndexed:
                    return false;

                case PixelFormat.Undefined:
                case PixelFormat.Max:
                case PixelFormat.Gdi:
                case PixelFormat.Format16bppRgb555:
                case PixelFormat.Format16bppRgb565:
                case PixelFormat.Format24bppRgb:
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Alpha:
                case PixelFormat.Format16bppArgb1555:
                case PixelFormat.PAlpha:
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Extended:
                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format48bppRgb:
                case PixelFormat.Format64bppPArgb:
                case PixelFormat.Canonical:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format64bppArgb:
                    return true;
            }

            // Case labels match exact values only, so any PixelFormat value not listed above ends
            // here and is refused.
            return false;
        }
        #endregion InnerIsSupportedTransformation

        #region IsSupportedTransformation

        /// <summary>
        /// Throws OxArgumentNullException naming "img" for a null image; otherwise returns the same
        /// answer as InnerIsSupportedTransformation.
        /// </summary>
        public static Boolean IsSupportedTransformation(Image img)
        {
            if (img == null)
                throw new OxArgumentNullException("img");

            return InnerIsSupportedTransformation(img);
        }
        #endregion
    }
    #endregion ImageTransformationHelper
    #endregion

}
