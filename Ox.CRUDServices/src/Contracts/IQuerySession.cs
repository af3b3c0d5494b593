/*
 * Read-side view of a session that gives its error result and its underlying manager driver.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
namespace Ox.CRUDServices.Contracts
{
	internal interface IQuerySession : IInformationsSession
	{
		IResult ErrorTag
		{
			get;
		}

		ITCManagerDriver ContextSession
		{
			get;
		}
	}
}
