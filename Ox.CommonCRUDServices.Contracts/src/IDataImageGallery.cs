/*
 * Declares the data contract for an image gallery entry: a name, a category id and category name,
 * the stored and original file names, an image source, an optional file size and a dynamic-images
 * flag. These sit on top of the shared IInfosData, IValnetiaData, IData and IAgregatIdentity
 * contracts.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataImageGallery : IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        string Name { get; set; }
        int CategoryId { get; set; }
        string FileName { get; set; }
        string OrgFileName { get; set; }

        string CategoryName { get; set; }
        string ImageSource { get; set; }
        int? FileSize { get; set; }
        bool DynamicImages { get; set; }
    }
}
