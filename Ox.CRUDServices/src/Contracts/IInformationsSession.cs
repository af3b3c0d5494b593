/*
 * Reports the read-only status of a data session: its error state, whether it has started and is
 * open, and whether a transaction is running.
 */
using System;
namespace Ox.CRUDServices.Contracts
{
	internal interface IInformationsSession
	{
		bool IsError
		{
			get;
		}

		Exception Error
		{
			get;
		}

		bool IsSessionStarted
		{
			get;
		}

		bool IsOpen
		{
			get;
		}

		bool TransactionStarted
		{
			get;
		}
	}
}
