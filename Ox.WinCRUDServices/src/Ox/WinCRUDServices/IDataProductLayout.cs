/*
 * A product layout record holding one int option layout type.
 */
namespace Ox.WinCRUDServices
{
	public interface IDataProductLayout : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		int OptionLayoutType { get; set; }
	}
}
