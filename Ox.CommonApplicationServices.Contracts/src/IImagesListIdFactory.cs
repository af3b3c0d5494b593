using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Interface to Create a new ImagesListIdEntity
    /// </summary>
    public partial interface IImagesListIdFactory
    {
        /// <summary>
        /// Create a new IImagesListIdEntity
        /// </summary>
        IImagesListIdEntity NewImagesListIdEntity();
    }
}
