/*
 * Extends IOxDbConnection with its driver manager context and whether schema reading is available.
 */
using System;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace Ox.Sys.OxServices.Data
{
	public interface IOxDbConnectionBuilder : IOxDbConnection, IDisposable
	{
		ITCManagerDriver Context { get; }
		Boolean GetSchemaIsAvailable { get; }
	}
}
