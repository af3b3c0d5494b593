/*
 * Maps a user category to its accounting account, with an optional Valnetia ID.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugAccountingUserCategorySettingsEntity : IValnetiaEntity
  {
    int Id { get; set; }
    int? ValnetiaID { get; set; }
    string UserCategory { get; set; }
    string UserCategoryAccount { get; set; }
  }
}
