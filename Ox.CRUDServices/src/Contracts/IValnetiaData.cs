/*
 * Data record contract with a settable AccountsId, alongside IData and disposal.
 */
using System;
using Ox.Sys.OxServices.Data;
namespace Ox.CRUDServices.Contracts
{
	public interface IValnetiaData : Ox.Sys.OxServices.Data.IData, IDisposable
	{
		int AccountsId
		{
			get;
			set;
		}
	}
}
