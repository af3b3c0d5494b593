/*
 * Adds optional size and mode settings on top of the image list header: main image height and
 * width, a thumbnail mode and width, and zoom height and width. IDataImagesList inherits these
 * settings, and IDataProduct repeats them.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataImagesListSettings : IDataImagesListHeader, IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        short? ImgHeight { get; set; }
        short? ImgWidth { get; set; }
        byte? ThumbnailChangeMode { get; set; }
        short? ThumbnailImgWidth { get; set; }
        short? ZoomHeight { get; set; }
        short? ZoomWidth { get; set; }
    }

}
