/*
 * The database versioning controller and the callback contract it drives. The controller runs a
 * pass with Execute, or restores a file with RestoreDataBase. It exposes the current and final
 * database versions, its events and settings, and the errors it collects. Callbacks get Init,
 * Execute and Finish calls with args carrying the driver manager, context, versions and step.
 * RollBack args also carry the error state and result.
 */
using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.Sys.OxServices.Data.VerX
{
	#region " IOxDbVerXControler "
	public interface IOxDbVerXControler : IDisposable
	{
		IOxSettingVersXControler Setting { get; }
		IOxEventDbVersX Events { get; }
		SignificantVersion SignificantVersion { get; }
		/// <summary>
		/// OxDbVerxCallBackAttribute.GetCallBacks reads the callback attributes from this assembly.
		/// </summary>
		Assembly EntryAssembly { get; }

		IResult Result { get; }

		Boolean IsError { get; }

		Exception Error { get; }
		Exception[] Errors { get; }

		IResult Execute();

		IResult RestoreDataBase(String fileName);
		OxDbVerXContext ContextVerX { get; }
		IMiroVanVersX DataVersX { get; }
		/// <summary>
		/// GetCallBacks compares each attribute's version with CurrentDbVersion and FinalDbVers,
		/// under SignificantVersion, to choose which callbacks run.
		/// </summary>
		Version CurrentDbVersion { get; }
		Version FinalDbVers { get; }
	}
	#endregion

	#region " IOxDbVersXArgs "
	public interface IOxDbVersXArgs
	{
		ITCManagerDriver ManagerDriver { get; }
		OxDbVerXContext ContextVersX { get; }
	}
	#endregion

	#region " IOxDbVersXCallBack "
	public interface IOxDbVersXCallBack : IDisposable
	{
		IResult Init(Object sender, IOxDbVersXCallBackArgs args);
		IResult Execute(Object sender, IOxDbVersXCallBackArgs args);
		IResult Finish(Object sender, IOxDbVersXCallBackArgs args);
		IResult RollBack(Object sender, IOxDbVersXRollBackArgs args);
	}
	#endregion

	#region " IOxDbVersXCallBackArgs "
	public interface IOxDbVersXCallBackArgs : IOxDbVersXArgs
	{
		Version CurrentDbVersion { get; }
		Version FinalDbVers { get; }
		OxDbVersXStep Step { get; }
	}
	#endregion

	#region " IOxDbVersXRollBackArgs "
	public interface IOxDbVersXRollBackArgs : IOxDbVersXCallBackArgs
	{
		Boolean IsError { get; } //Error exception
		IResult Result { get; } //Result is in error
	}
	#endregion
}
