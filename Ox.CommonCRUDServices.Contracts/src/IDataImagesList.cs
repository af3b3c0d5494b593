/*
 * Describes one entry of an image list: the main, thumbnail and zoom file names, plus an optional
 * position. It also inherits the list's image settings and its header members.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataImagesList : IDataImagesListSettings, IDataImagesListHeader, IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        string ImgFileName { get; set; }
        int? Position { get; set; }
        string ThumbnailImgFileName { get; set; }
        string ZoomImgFileName { get; set; }
    }
}
