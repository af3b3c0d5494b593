/*
 * The versioning event surface: handlers for the Init, Execute, Finish and RollBack stages, for
 * the start and end of a restore, and for the start and end of a versioning run. Each is also
 * offered in an Async form, and IsAsyncOperation tells whether those are raised on another thread.
 */
using System;
using System.Timers;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " DbVersXHandler "

	public delegate void DbVersXHandler(Object sender, IOxDbVersXCallBackArgs args);

	/// <summary>
	/// The delegate receives the base IOxDbVersXCallBackArgs, so IsError and Result are reachable
	/// only after a cast to IOxDbVersXRollBackArgs.
	/// </summary>
	public delegate void DbVersXRollBackHandler(Object sender, IOxDbVersXCallBackArgs args);

	#endregion

	#region " IOxEventDbVersX "

	public interface IOxEventDbVersX : IOxEventHandler
	{
		event DbVersXHandler OnInit;
		event DbVersXHandler OnExecute;
		event DbVersXHandler OnFinish;
		event DbVersXRollBackHandler OnRollBack;
		event DbVersXHandler AsyncOnInit;
		event DbVersXHandler AsyncOnExecute;
		event DbVersXHandler AsyncOnFinish;
		event DbVersXRollBackHandler AsyncOnRollBack;

		event DbVersXHandler OnBeginRestoreDB;
		event DbVersXHandler OnEndRestoreDB;

		event DbVersXHandler AsyncOnBeginRestoreDB;
		event DbVersXHandler AsyncOnEndRestoreDB;

		event DbVersXHandler BeginExecuteVersX;
		event DbVersXHandler EndExecuteVersX;

		event DbVersXHandler AsyncBeginExecuteVersX;
		event DbVersXHandler AsyncEndExecuteVersX;

		/// <summary>
		/// True when the Async events are raised on another thread.
		/// </summary>
		bool IsAsyncOperation { get; }
	}
	#endregion
}
