using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;
using System.IO;
namespace Ox.CommonApplicationServices.Contracts{
    public partial interface IImageGalleryFactory : IOxEntityFactory
    {
        /// <summary>
        /// Create a new IImageGalleryIdEntity
        /// </summary>
        IImageGalleryIdEntity NewImageGalleryIdEntity();

        /// <summary>
        /// Create a new IImageGalleryEntity
        /// </summary>
        IImageGalleryEntity NewImageGalleryEntity(string fileName, Stream imageStream, bool leaveToOpen);

        /// <summary>
        /// Create a new IImageGalleryEntity by importing fileInfo.
        /// </summary>
        IImageGalleryEntity NewImageGalleryEntity(System.IO.FileInfo fileInfo);

        /// <summary>
        /// Create a new IImageGalleryUrlEntity
        /// </summary>
        IImageGalleryUrlEntity NewImageGalleryEntityFromUrl(string url);

    }
}
