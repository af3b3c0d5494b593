/*
 * Image list entry adding URLs for the main, thumbnail and zoom images, nullable size settings and
 * a position to the file names from its identity interface.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Class that manage imageList Properties
    /// </summary>
    public partial interface IImagesListEntity : IImagesListIdEntity, IValnetiaEntity
    {
         string ImgUrl { get; set; }

         string ThumbnailImgUrl { get; set; }

         string ZoomImgUrl { get; set; }

         short? ImgHeight { get; set; }

         short? ImgWidth { get; set; }

         /// <summary>
         /// Non-nullable, unlike the size fields.
         /// </summary>
         int Position { get; set; }

         byte? ThumbnailChangeMode { get; set; }

         short? ThumbnailImgWidth { get; set; }

         short? ZoomHeight { get; set; }

         short? ZoomWidth { get; set; }

         short? ZoomPosition { get; set; }
    }
}
