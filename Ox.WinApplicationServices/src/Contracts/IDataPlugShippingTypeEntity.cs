/*
 * Extends the shipping type and shipping-type-id contracts with an integer Id, an external ID, an
 * optional ValnetiaID, an account number and a non-nullable IsDefault flag.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugShippingTypeEntity.
    /// </summary>
    public interface IDataPlugShippingTypeEntity : IShippingTypeEntity, IShippingTypeIdEntity
    {
        int Id { get; set; }

        string ExternalID { get; set; }

        int? ValnetiaID { get; set; }

        string AccountNumber { get; set; }

        bool IsDefault { get; set; }
    }
}
