/*
 * Declares the write-side session calls: attach a driver, start with an isolation level, then
 * abort or end it, on top of the session status queries.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.CRUDServices.Ressources;
using IxdeNia.Sys.Utils;

namespace Ox.CRUDServices.Contracts
{
	internal interface IDataSession : IInformationsSession
	{
		void SetSession(ITCManagerDriver context);

		void StartSession(TransactionIsolation isolation);

		void AbortSession();

		void EndSession();
	}
}
