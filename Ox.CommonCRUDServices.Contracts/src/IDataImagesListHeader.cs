/*
 * Declares the header shared by the image list contracts: a CCode that callers can read but not
 * set, and an optional ParentID.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataImagesListHeader : IInfosData, IValnetiaData, IData, IAgregatIdentity
    {
        int? CCode { get; }
        int? ParentID { get; set; }
    }
}
