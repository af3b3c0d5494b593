/*
 * Write-only Created and Modified dates, with a nullable Uploaded date that can be read back.
 */
namespace Ox.WinCRUDServices
{
	public interface ISetInfosData
	{
		System.DateTime Created { set; }

		System.DateTime Modified { set; }

		System.DateTime? Uploaded { get; set; }
	}
}
