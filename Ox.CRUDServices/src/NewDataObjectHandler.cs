/*
 * Callback type that returns a new IT instance, given a sender and NewInstanceDataCILArgs.
 */
using IxdeNia.Sys.ITCData.Data.CIL.Utils;

namespace Ox.CRUDServices
{
	public delegate IT NewDataObjectHandler<IT>(object sender, NewInstanceDataCILArgs args);
}
