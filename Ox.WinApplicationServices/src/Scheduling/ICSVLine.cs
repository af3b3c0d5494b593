/*
 * Lets an object write itself as one CSV row and as the matching header row.
 */
namespace Ox.WinApplicationServices.Scheduling
{
  public interface ICSVLine
  {
    string ToCSV();
    string ToCSVHeader();
  }
}
