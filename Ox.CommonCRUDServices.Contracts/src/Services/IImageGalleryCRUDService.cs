/*
 * Image gallery contract covering create, add with an image file, update with or without a new
 * file, delete, filtered select, lookup by original or current file name, and a count for an
 * identity. NewImageGallery supplies the object the write methods take. Only NewImageGallery,
 * Select, the two lookups and Count take an identity directly.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IImageGalleryCRUDService
    {
        IDataResult<IDataImageGallery> Add(IDataImageGallery imageGallery, Ox.Sys.OxServices.OxIO.IFileObject image);

        IDataResult<IDataImageGallery> Update(IDataImageGallery imageGallery);

        IDataResult<IDataImageGallery> Update(IDataImageGallery imageGallery, Ox.Sys.OxServices.OxIO.IFileObject image);

        IDataResult<int> Delete(IDataImageGallery imageGallery);

        IDataImageGallery NewImageGallery(IWSIdentity identity);

        IList<IDataImageGallery> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);

        IDataResult<IDataImageGallery> GetDataImageGalleryByOriginalFileName(IWSIdentity identity, string originalFileName);

        IDataResult<IDataImageGallery> GetDataImageGalleryByFileName(IWSIdentity identity, string fileName);

        int Count(IWSIdentity identity);
    }
}
