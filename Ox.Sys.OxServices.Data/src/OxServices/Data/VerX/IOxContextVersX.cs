/*
 * The context handed to IOxVerXControler.Execute: the component being versioned, its data version
 * record, the driver manager, and whether the run is an update or a restore.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IOxContextVersX "

	public interface IOxContextVersX : IDisposable
	{
		IComponentVerX Component { get; }
		IDataVersX2 DataVersX { get; }
		IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver ManagerDriver { get; }
		OxDbVerXContext ContextExecution { get; }
	}
	#endregion
}
