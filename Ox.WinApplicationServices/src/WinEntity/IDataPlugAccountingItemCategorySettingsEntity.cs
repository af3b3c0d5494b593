/*
 * Maps an item category to its accounting account, with an optional Valnetia ID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugAccountingItemCategorySettingsEntity : IValnetiaEntity
  {
    int Id { get; set; }
    string ItemCategory { get; set; }
    string ItemCategoryAccount { get; set; }
    int? ValnetiaID { get; set; }
  }
}
