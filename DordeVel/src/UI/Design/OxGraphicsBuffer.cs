/*
 * Holds an off-screen bitmap and a Graphics that draws into it, so a caller can paint once and
 * then copy the result onto a target surface. CreateGraphicsBuffer must run first: it frees any
 * earlier bitmap and Graphics and allocates new ones at the requested size. The Graphics property
 * then exposes the drawing surface, RenderGraphicsBuffer copies the bitmap out, and disposal
 * releases both objects.
 */
#region

using System;
using System.Drawing;
using Ox.Sys;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

#endregion

namespace DordeVel.UI.Design
{

    [Serializable]
    sealed class OxGraphicsBuffer : OxObject
    {

        private Bitmap bitmap = null;
        private Graphics  graphics = null;
        private int height = 0;
        private int width = 0;


        protected override void ExpliciteDispose()
        {
            try
            {
                DeleteGraphicsBuffer();
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OxGraphicsBuffer"/> class.
        /// </summary>
        public OxGraphicsBuffer()
        {
           
        }

        public bool CreateGraphicsBuffer(Graphics g, int width, int height)
        {
            // Frees the previous buffer and resets the stored size to zero, so a call with a zero
            // size leaves no buffer and GraphicsBufferExists false.
            DeleteGraphicsBuffer();

            if (width == 0 || height == 0)
            {
                return false;
            }

            // After the reset the stored size is 0 by 0, so any size that passes the zero check
            // allocates a fresh bitmap.
            if (width != this.width || height != this.height)
            {
                this.width = width;
                this.height = height;

                this.bitmap = new Bitmap(width, height);
                this.graphics = Graphics.FromImage(this.bitmap);
            }

            return true;
        }

        private void DeleteGraphicsBuffer()
        {
            if (this.bitmap != null)
            {
                this.bitmap.Dispose();
                this.bitmap = null;
            }

            if (this.graphics != null)
            {
                this.graphics.Dispose();
                this.graphics = null;
            }

            this.width = 0;
            this.height = 0;
        }

        public Graphics Graphics
        {
            get { return this.graphics; }
        }

        public bool GraphicsBufferExists
        {
            get { return this.graphics != null; }
        }

        public void RenderGraphicsBuffer(Graphics g)
        {
            if (this.bitmap != null)
            {
                // Copies the bitmap one to one, in pixels, to the top-left corner of g; nothing is
                // drawn until a buffer exists.
                g.DrawImage(this.bitmap, new Rectangle(0, 0, this.width, this.height), 0, 0, this.width, this.height, GraphicsUnit.Pixel);
            }
        }
    }
}
