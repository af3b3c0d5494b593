using System;
using Ox.CRUDServices.Contracts;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// S_OX_IMAGESLISTS
    /// Table des jeux d'images et leurs tailles.
    /// </summary>
    public interface IImagesListSettings 
    {
    	/// <summary>
    	/// IMGHEIGHT: Image height (in pixel).
    	/// Type: smallint.
    	/// </summary>
    	Int16? ImgHeight { get; set; }

    	/// <summary>
    	/// IMGWIDTH: Image width (in pixel).
    	/// Type: smallint.
    	/// </summary>
    	Int16? ImgWidth { get; set; }

    	/// <summary>
    	/// POSITION: Order of images.
    	/// Type: int.
    	/// </summary>
    	Int32? Position { get; set; }

    	/// <summary>
    	/// THUMBNAILCHANGEMODE: Determine how the thumbnail is created.
    	/// 0 = not used (The thumbnail is not be managed)
    	/// 1 = default (First image is converted, and other images of the list are used without any changes)
    	/// 2 =update (The first image of the list is converted. The other images are also converted, but if FlgUpdateDir value is not "1" they are overwritten when re-uploaded)
    	/// 3 = updateForced (All images are converted. They are overwritten when re-uploaded)
    	/// Type: tinyint.
    	/// </summary>
    	byte? ThumbnailChangeMode { get; set; }

    	/// <summary>
    	/// THUMBNAILIMGWIDTH: Thumbnail image width (in pixel).
    	/// Type: smallint.
    	/// </summary>
    	Int16? ThumbnailImgWidth { get; set; }

    	/// <summary>
    	/// ZOOMHEIGHT: Zoom image height (in pixel).
    	/// Type: smallint.
    	/// </summary>
    	Int16? ZoomHeight { get; set; }

    	/// <summary>
    	/// ZOOMWIDTH: Zoom image width (in pixel).
    	/// Type: smallint.
    	/// </summary>
    	Int16? ZoomWidth { get; set; }

    }
}
