namespace Ox.CRUDServices.Contracts.Services
{
	/// <summary>
	/// Contract of the CRUD base services.
	/// </summary>
	public interface IBaseService
	{
	}
}
