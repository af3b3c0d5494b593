/*
 * Adapts the inherited scheduler to IPluginService by forwarding task count, stop and enable calls
 * to the base class; deleting export settings and disposing do nothing.
 */
using System;
using System.Windows.Forms;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Scheduling;


namespace Ox.DataPlug.Application
{
	public class DatapluPluginService : AbstractSchedulerPluginService, IPluginService, IDisposable
	{
		public void DeleteExportSettings( IWSIdentity identity )
		{
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Explicit implementations, reachable only through an IPluginService reference.
		/// </summary>
		int IPluginService.GetTasksCount()
		{
			return base.GetTasksCount();
		}

		bool IPluginService.WaitAndStopScheduler()
		{
			return base.WaitAndStopScheduler();
		}

		bool IPluginService.EnableScheduler()
		{
			return base.EnableScheduler();
		}
	}
}
