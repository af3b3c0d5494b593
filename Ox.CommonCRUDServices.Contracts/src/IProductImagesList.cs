using System.Collections.Generic;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Images list of a product.
    /// </summary>
    public interface IProductImagesList
    {
    	/// <summary>
    	/// Images paths list.
    	/// </summary>
    	IList<string> ImgFileName { get; set; }

    	/// <summary>
    	/// Thumbnails (mini images) paths list.
    	/// </summary>
    	IList<string> ThumbnailImgFileName { get; set; }

    	/// <summary>
    	/// Large images paths list. These images can appear when the mouse triggers an effect (zooms) in tpl.
    	/// </summary>
    	IList<string> ZoomImgFileName { get; set; }
    }
}
