using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Payment model of the local database: a name, the id it has in the external software and
    /// whether it is the default one.
    /// </summary>
    public interface IDataPaymentModel : IInfosData
    {
        bool IsDefault { get; set; }
        string ExternalID { get; set; }
        string Name { get; set; }
    }
}
