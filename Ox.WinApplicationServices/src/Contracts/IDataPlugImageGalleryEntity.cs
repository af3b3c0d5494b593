/*
 * Declares the gallery image record contract. It combines the header, gallery and gallery-id
 * contracts with an integer Id, an image source string, created and modified timestamps, and an
 * Uploaded timestamp that can be null.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugImageGalleryEntity.
    /// </summary>
    public interface IDataPlugImageGalleryEntity : IImageGalleryHeaderEntity, IImageGalleryEntity, IImageGalleryIdEntity
    {
        int Id { get; set; }

        string ImageSource { get; set; }

        DateTime Created { get; set; }

        DateTime Modified { get; set; }

        DateTime? Uploaded { get; set; }
    }
}
