using Ox.CRUDServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// Identity of a product record: its SKU beside the record's ids and dates.
    /// </summary>
    public interface IDataIdentifProduct : IInfosData
    {
        string ItemSKU { get; set; }
    }
}
