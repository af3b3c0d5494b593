using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Catalog access right of the local database: an access value (its ValnetiaId) of one access
    /// type, bound to a field name and value.
    /// </summary>
    public interface IDataCatalogAccessRights : IInfosData
    {
        int AccessTypeID { get; set; }
        string Name { get; set; }
        string FieldName { get; set; }
        string FieldValue { get; set; }
        bool Selected { get; set; }
        string CompareHash();
    }
}
