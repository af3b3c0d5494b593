/*
 * Implements the image gallery contract as a client-side proxy. Each method forwards to the remote
 * web method of the same name through InnerURLServices.CallWebMethodService, passing this
 * instance, the caller's identity and the request entity. The class holds no fields of its own.
 * Id-returning calls read the reply as ValnetiaIdResult. Entity-returning calls read it as a
 * DataResultService of the concrete entity class, then CopyAndCast re-exposes it under the
 * interface type the contract declares.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;

namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// The attribute ties this proxy to the IImageGalleryApplicationService contract it implements.
    /// </summary>
    [OxRegistryApplicationService(typeof(IImageGalleryApplicationService))]
    sealed class ProxyImageApplicationService : BaseProxyApplicationService, IImageGalleryApplicationService
    {
        /// <summary>
        /// The image travels inside the entity as a string. The returned int comes from a
        /// ValnetiaIdResult reply.
        /// </summary>
        public IDataResult<int> ImageImportFromStrBytes(IWSIdentity identity, IImageGalleryEntity ImageGallery)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IImageGalleryEntity>(
                this, "ImageImportFromStrBytes", identity, ImageGallery);
        }

        public IDataResult<int> ImageDelete(IWSIdentity identity, IImageGalleryIdEntity ImageGallery)
        {
            // Deletion also answers with an id result, read the same way as an import.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IImageGalleryIdEntity>(
                this, "ImageDelete", identity, ImageGallery);
        }

        public IDataResult<IImageGalleryIdEntity> ImageImportFromUrl(IWSIdentity identity, IImageGalleryUrlEntity ImageGallery)
        {
            // The first generic argument sets the reply type: the concrete ImageGalleryIdEntity,
            // whose result CopyAndCast turns into IDataResult<IImageGalleryIdEntity>.
            return DataResultService<ImageGalleryIdEntity>.CopyAndCast<ImageGalleryIdEntity, IImageGalleryIdEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<ImageGalleryIdEntity>, IImageGalleryIdEntity>(
                    this, "ImageImportFromUrl", identity, ImageGallery));
        }

        /// <summary>
        /// The lookup key is a generic IValnetiaEntity, not an image-specific id entity.
        /// </summary>
        public IDataResult<IImageGalleryIdEntity> ImageGet(IWSIdentity identity, IValnetiaEntity valnetiaEntity)
        {
            return DataResultService<ImageGalleryIdEntity>.CopyAndCast<ImageGalleryIdEntity, IImageGalleryIdEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<ImageGalleryIdEntity>, IValnetiaEntity>(
                    this, "ImageGet", identity, valnetiaEntity));
        }

        public IDataResult<IImageGalleryListEntity> ImageGetList(IWSIdentity identity, IPaginationEntity paginationEntity)
        {
            // The pagination entity is the whole request, and the list comes back as the concrete
            // ImageGalleryListEntity before the cast.
            return DataResultService<ImageGalleryListEntity>.CopyAndCast<ImageGalleryListEntity, IImageGalleryListEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<ImageGalleryListEntity>, IPaginationEntity>(
                    this, "ImageGetList", identity, paginationEntity));
        }
    }
}
