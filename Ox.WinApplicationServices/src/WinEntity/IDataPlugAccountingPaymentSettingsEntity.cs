/*
 * Maps a payment method name to its accounting account, with an optional Valnetia ID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugAccountingPaymentSettingsEntity : IValnetiaEntity
  {
    int Id { get; set; }
    int? ValnetiaID { get; set; }
    string PaymentAccount { get; set; }
    string PaymentMethod { get; set; }
  }
}
