/*
 * Pairs a payment method name with an external string ID and an optional Valnetia ID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugMappingPaymentMethodEntity : IValnetiaEntity
  {
    string ExternalID { get; set; }
    int Id { get; set; }
    string Name { get; set; }
    int? ValnetiaID { get; set; }
  }
}
