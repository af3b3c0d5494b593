using System.Collections.Generic;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Interface containing the ImageGallery list
    /// </summary>
    public partial interface IImageGalleryListEntity : IEntity
    {
        /// <summary>
        /// Pagination Entity
        /// </summary>
        IPaginationEntity Pagination { get; }

        /// <summary>
        /// Image List
        /// </summary>
        IImageGalleryIdEntity[] ImageList { get; }
    }
}
