using System;
using System.Drawing;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing {


    /// <summary>
    /// Abstract implementation of OxImageValidatorTransformationMode made by the system
    /// </summary>
    [Serializable]
    internal abstract class OxSysImageValidatorTransformationMode : OxImageValidatorTransformationMode {
        /// <summary>
        /// Sealed so every system validator is always persistent.
        /// </summary>
        public sealed override bool IsPersistant {
            get { return true; }
        }
    }

    /// <summary>
    /// Implementation of OxImageValidatorTransformationMode made by the system that works on thumbnail
    /// </summary>
    [Serializable]
    internal sealed class OxThumbnailImageValidatorTransformationMode : OxSysImageValidatorTransformationMode {
        /// <summary>
        /// Thumbnails are limited to between 80x80 and 400x400, and their default is the vignette
        /// size.
        /// </summary>
        Size maxSize = new Size(400, 400);
        public override Size MaxSize {
            get { return this.maxSize; }
        }

        Size minSize = new Size(80, 80);
        public override Size MinSize {
            get { return this.minSize; }
        }

        Size defaultSize = ImageResizeHelper.VignetteSize;
        public override Size DefaultSize {
            get { return this.defaultSize; }
        }
    }
}
