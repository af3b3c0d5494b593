using Ox.Sys.OxServices.Data.VerX;

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Version record that adds an int Id to IMiroVanVersX.
	/// </summary>
	public interface IDataVersion : Ox.Sys.OxServices.Data.VerX.IMiroVanVersX, System.IDisposable
	{
		int Id { get; set; }
	}
}
