/*
 * Extends the account-bound record with creation and modification times, plus an upload time that
 * may be null.
 */
using System;
using Ox.Sys.OxServices.Data;

namespace Ox.CRUDServices.Contracts
{
	public interface IInfosData : IValnetiaData, IData, IDisposable
	{
		DateTime Created
		{
			get;
			set;
		}
		DateTime Modified
		{
			get;
			set;
		}
		DateTime? Uploaded
		{
			get;
			set;
		}
	}
}
