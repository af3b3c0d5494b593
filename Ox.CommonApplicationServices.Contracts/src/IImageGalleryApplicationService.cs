using System;
using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxIO;



namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Image Import File Description
    /// </summary>
    [OxWSInfos(12, Name = "ImageGalleryServices")]
    [OxWSVirtualMethod(20021, "ImageImport")]
    [WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ImageGalleryServices")]
	[WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ImageGalleryServices")]
    public interface IImageGalleryApplicationService : IApplicationService
    {
        /// <summary>
        /// Public Method used to import an ImageGallery from an Url
        /// </summary>
        /// <param name="identity">User Identity</param>
        /// <param name="ImageGallery">IImageGalleryUrlEntity to import</param>
        /// <returns>ImageGalleryIdEntity</returns>
        [OxIdWSMethodInfos(1)]
        [OxWSMethodInfos(20031, 2, Name = "ImageImportFromUrl", MultiOxId = true)]
        IDataResult<IImageGalleryIdEntity> ImageImportFromUrl(IWSIdentity identity, IImageGalleryUrlEntity ImageGallery);

        /// <summary>
        /// Public Method used to import an ImageGallery from Byte Array
        /// </summary>
        /// <param name="identity">User Identity</param>
        /// <param name="ImageGallery">IImageGalleryEntity to import</param>
        /// <returns>integer</returns>
        [OxIdWSMethodInfos(1)]
        [OxWSMethodInfos(20021, 2, Name = "ImageImportFromStrBytes", MultiOxId = true)]
        IDataResult<int> ImageImportFromStrBytes(IWSIdentity identity, IImageGalleryEntity ImageGallery);

        /// <summary>
        /// Public Method used to delete an ImageGallery
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="ImageGallery">ImageGalleryId</param>
        /// <returns>integer</returns>
        [OxWSMethodInfos(20002, 3, Name = "ImageDelete")]
        IDataResult<int> ImageDelete(IWSIdentity identity, IImageGalleryIdEntity ImageGallery);

        /// <summary>
        /// Public Method used to get the ImageGalleryEntity
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="valnetiaEntity">Search the entity with parameter OxId or Name</param>
        /// <returns>ImageGalleryEntity</returns>
        [OxWSMethodInfos(20010, 0, Name = "ImageGet")]
        IDataResult<IImageGalleryIdEntity> ImageGet(IWSIdentity identity, IValnetiaEntity valnetiaEntity);

        /// <summary>
        /// Return ImageGallery list
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="pageEntity">The pageEntity</param>
        /// <returns>ImageGalleryListEntity</returns>
        [OxWSMethodInfos(20020, 0, Name = "ImageGetList")]
        IDataResult<IImageGalleryListEntity> ImageGetList(IWSIdentity identity, IPaginationEntity pageEntity);
    }
}
