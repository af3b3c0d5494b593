using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Class that manage imageListEntity Properties
    /// </summary>
    public partial interface IImagesListIdEntity : IValnetiaEntity
    {
        /// <summary>
        /// Request Image Name
        /// </summary>
        /// <returns>Return a ImageFileName</returns>
        string ImgFileName { get; set; }

        /// <summary>
        /// Request Icon Image Name
        /// </summary>
        /// <returns>Return a IconImageFileName</returns>
        string ThumbnailImgFileName { get; set; }

        /// <summary>
        /// Request Zoom Image Name
        /// </summary>
        /// <returns>Return a ZoomImgFileName</returns>
        string ZoomImgFileName { get; set; }
    }
}
