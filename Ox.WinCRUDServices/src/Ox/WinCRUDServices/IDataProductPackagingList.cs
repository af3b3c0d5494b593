/*
 * An enumerable group of packagings for one product price index, product and optional user.
 */
using System.Collections;
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataProductPackagingList : System.Collections.IEnumerable, Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		int ProductPriceIndexId { get; set; }
		int ProductId { get; set; }
		int? UserId { get; set; }
		bool? ToDelete { get; set; }
		/// <summary>
		/// Get-only; callers read the array but cannot replace it through this contract.
		/// </summary>
		IDataProductPackaging[] ProductsPackagings { get; }
	}
}
