/*
 * Groups a product's custom field type and name with two option attributes. Option1 and Option2
 * have only getters, so callers cannot replace them through this interface.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataProductAttributes : IInfosData, IValnetiaData, IData
    {
        int? CustomFieldType { get; set; }
        string CustomFieldName { get; set; }
        IDataProductMultipleAttribute Option1 { get; }
        IDataProductMultipleAttribute Option2 { get; }
    }
}
