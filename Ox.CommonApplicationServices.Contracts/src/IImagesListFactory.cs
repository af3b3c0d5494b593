using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Factory Interface to create a ImageList entities
    /// </summary>
    public partial interface IImagesListFactory : IOxEntityFactory
    {
        /// <summary>
        /// Create a new ImagesListEntity
        /// </summary>
        IImagesListEntity NewImagesListEntity();
    }
}
