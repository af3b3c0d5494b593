/*
 * Maps a tax rate, held as a double, to its tax account, with an optional Valnetia ID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugAccountingTaxSettingsEntity : IValnetiaEntity
  {
    double TaxRate { get; set; }
    int Id { get; set; }
    int? ValnetiaID { get; set; }
    string TaxAccount { get; set; }
  }
}
