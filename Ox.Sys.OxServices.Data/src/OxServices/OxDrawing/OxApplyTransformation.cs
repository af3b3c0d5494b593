/*
 * Derives, from a requested destination size and position, an inner drawing size and an
 * interpolation mode. The inner size is the requested size minus two in each dimension. If either
 * result would not be positive, the full size is kept and plain Bicubic replaces
 * HighQualityBicubic. Every value is fixed at construction and exposed only through read-only
 * properties.
 */
#region Using directives

using System.Drawing.Drawing2D;
using IxdeNia.Sys.Utils;
using System.Drawing;
using System.Drawing.Imaging;
using Ox.Sys.ModelException;

#endregion Using directives

namespace Ox.Sys.OxServices.OxDrawing
{
    #region OxTransformationScale : OxObject

    internal sealed class OxApplyTransformation : Ox.Sys.OxObject
    {
        #region Constants

        /// <summary>
        /// Subtracted from both requested dimensions to get OutDestWidth and OutDestHeight.
        /// </summary>
        private const int delta = 2;
        private const int deltaPos = 1;
        #endregion

        #region Var
        private int destWidth;
        private int destHeight;
        private InterpolationMode mode;
        private int outDestWidth;
        private int outDestHeight;
        private int posX;
        private int posY;
        #endregion

        #region Public Property
        public int PosX { get { return posX; } }
        public int PosY { get { return posY; } }
        public int OutDestWidth { get { return outDestWidth; } }
        public int OutDestHeight { get { return outDestHeight; } }
        public int DestWidth { get { return destWidth; } }
        public int DestHeight { get { return destHeight; } }
        public InterpolationMode Mode { get { return mode; } }
        #endregion

        #region Constructor
        public OxApplyTransformation(Image imgPhoto, int destWidth, int destHeight, int posX, int posY)
        {
            this.outDestWidth = destWidth - delta;
            this.outDestHeight = destHeight - delta;
            this.destWidth = destWidth;
            this.destHeight = destHeight;
            this.posX = posX;
            this.posY = posY;

            // For example, 100x50 gives 98x48 with HighQualityBicubic, while a width of 2 gives 0,
            // so the size stays 2x50 and Bicubic is used.
            if ((outDestWidth <= 0) || (outDestHeight <= 0))
            {
                this.mode = InterpolationMode.Bicubic;
                this.outDestWidth = this.destWidth;
                this.outDestHeight = this.destHeight;
            }
            else
            {
                this.mode = InterpolationMode.HighQualityBicubic;
            }
        }
        #endregion

        #region Public Method


        #endregion


    }
    #endregion OxImageSize



}
