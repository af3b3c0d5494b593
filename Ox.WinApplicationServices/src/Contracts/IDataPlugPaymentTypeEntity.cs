/*
 * Extends the payment type contract with an integer Id, a name, an external ID, an optional
 * ValnetiaID, an optional external payment type id and name, and a non-nullable IsDefault flag.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.Contracts
{
    /// <summary>
    /// Interface standard d'un IDataPlugPaymentTypeEntity.
    /// </summary>
    public interface IDataPlugPaymentTypeEntity : IPaymentTypeEntity
    {

        int Id { get; set; }

        string Name { get; set; }

        string ExternalID { get; set; }

        int? ValnetiaID { get; set; }

        int? ExternalPaymentTypeID { get; set; }

        string ExternalPaymentTypeName { get; set; }

        bool IsDefault { get; set; }
    }
}
