/*
 * Brings an application's database up to the file version of its entry assembly by running
 * versioned callback groups against a single version row. Each Execute or RestoreDataBase call
 * first runs InitContext, which loads that row and then gathers the callback groups. When loading
 * fails it inserts a row at the target version or runs a configured init-database callback.
 * Execute then runs a global callback around the groups, and each group goes through Init,
 * Execute, an optional version write and Finish, rolling back the callbacks already reached when a
 * step fails. Failure details stay in result and exceptions in errors, and while IsError is true
 * Execute(context) returns that result without running anything.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;

namespace Ox.Sys.OxServices.Data.VerX
{
	internal sealed class DefaultControlerVersX : AbstractOxDbVersXControler
	{
		const string STR_NotUpdateDatabaseVersion = "Not update database Version";
		const string STR_TypeMapClassNotDefinedOxDbVerxMapTypeAttribute = "TypeMapClass not defined (OxDbVerxMapTypeAttribute)";

		/// <summary>
		/// Failure details for the run; null means nothing has failed, which is what IsError tests.
		/// A failing callback replaces it with a new result, while SetError appends a line to an
		/// existing one.
		/// </summary>
		private DataResultService<IOxDbVersXCallBack> result;
		/// <summary>
		/// Target version, read from the entry assembly's file version; Execute compares it with
		/// the stored row to decide whether anything runs.
		/// </summary>
		private Version finalDbVers;
		private Type typeMapClassDbVerX;
		/// <summary>
		/// The version row; it starts as a fresh instance of the map class and SelectOrInsert
		/// replaces it with the loaded row when exactly one exists.
		/// </summary>
		private IMiroVanVersX dataVerX;
		/// <summary>
		/// Callback groups keyed by the version each group brings the database to; InitContext
		/// fills it and Execute walks it in list order.
		/// </summary>
		private List<KeyValuePair<Version, IOxDbVersXCallBack[]>> callBacks;
		/// <summary>
		/// Exceptions and callback errors gathered during a run; Error exposes the first of them.
		/// </summary>
		private List<Exception> errors = new List<Exception>();

		private ITCManagerDriver managerDriver;
		/// <summary>
		/// When true, rollback goes on through the remaining callbacks after one of them fails
		/// instead of stopping there.
		/// </summary>
		private bool ignoreExceptionRollBack;
		/// <summary>
		/// When true, each callback group gets its own transaction, committed on success and rolled
		/// back on failure; otherwise Execute opens the manager once for all groups.
		/// </summary>
		private bool startTransaction;
		/// <summary>
		/// When true, the version row is written with a group's key after that group's Execute
		/// step.
		/// </summary>
		private bool majVersDB;
		private IOxDbVersXCallBack globalCallBack;
		private bool isDefinedGlobalCallBack;
		private OxDbVerXContext contextVerx;
		private Assembly entryAssembly;
		private SignificantVersion significantVersion;

		private IOxSettingVersXControler _Setting;

		#region Cosntrcutors

		/// <summary>
		/// Fails with OxArgumentException when the entry assembly gives no settings or the map
		/// class is not mapped, so a controller never exists without a usable version table. A
		/// SignificantVersion given by the settings takes precedence over the one defined on the
		/// assembly.
		/// </summary>
		public DefaultControlerVersX()
        {
			entryAssembly = AssemblyUtils.GetEntryAssembly();
			finalDbVers = entryAssembly.GetAssemblyFileVersionToVersion();
			result = null;

			_Setting	= GetVerxDBTypeMapClass(entryAssembly);

            if (_Setting == null)
            {
                throw new OxArgumentException(STR_TypeMapClassNotDefinedOxDbVerxMapTypeAttribute);
            }
			typeMapClassDbVerX			= _Setting.TypeMapClass;

			significantVersion = _Setting.SignificantVersion != null ? _Setting.SignificantVersion.Value : entryAssembly.GetDefinedSignificantVersion();

			if (!MapClassUtils.ClasseIsMappee(typeMapClassDbVerX))
			{
				throw new OxArgumentException(typeMapClassDbVerX.FullName + " is not Mapped");
			}

			managerDriver				= DataHelper.NewITCManagerDriver(this, typeMapClassDbVerX, TransactionIsolation.ti_None);
			ignoreExceptionRollBack		= _Setting.IgnoreExceptionRollBack;
			startTransaction			= _Setting.StartTransaction;
			majVersDB					= _Setting.MajVersDB;
			dataVerX					= (IMiroVanVersX)ClassUtils.NewInstance(typeMapClassDbVerX);
			globalCallBack				= _Setting.NewGlobalCallBack();
			isDefinedGlobalCallBack		= globalCallBack != null;
		}
		/// <summary>
		/// Releases the global callback, the version row, the manager (closing it first if open)
		/// and every callback of every group, and base disposal runs even if one of these throws.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			try
			{
				this._Setting		= null;
				ClassUtils.FreeObject(globalCallBack);
				ClassUtils.FreeAndNull(ref dataVerX);

				if(managerDriver.IsOpen)
				{
					managerDriver.Close();
				}
				ClassUtils.FreeAndNull(ref managerDriver);

				if(CollectionUtils.IsElementListe<KeyValuePair<Version, IOxDbVersXCallBack[]>>(callBacks))
				{
					foreach(var kvp in callBacks)
					{
						CollectionUtils.DisposeAll(kvp.Value);
					}
					callBacks.Clear();
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region Props

		/// <summary>
		/// The controller's own event set, through which it raises the events.
		/// </summary>
		private new OxEventDbVersX Events
		{
			get { return (OxEventDbVersX)base.Events; }
		}

		public override IOxSettingVersXControler Setting
		{
			get { return _Setting; }
		}
		public override SignificantVersion SignificantVersion
		{
			get { return significantVersion; }
		}
		public override System.Reflection.Assembly EntryAssembly
		{
			get { return entryAssembly; }
		}
		public bool IsDefinedGlobalCallBack
		{
			get { return isDefinedGlobalCallBack; }
		}
        public IOxDbVersXCallBack GlobalCallBack
        {
			get { return globalCallBack; }
		}
        public override OxDbVerXContext ContextVerX
        {
			get { return contextVerx; }
		}
		/// <summary>
		/// Only the first gathered exception; Errors returns a copy of all of them.
		/// </summary>
		public override Exception Error
		{
			get
			{
				if(errors.Count > 0)
				{
					return errors[0];
				}
				return null;
			}
		}
        public override Exception[] Errors
        {
			get { return errors.ToArray(); }
		}
        public bool IgnoreExceptionRollBack
        {
			get { return ignoreExceptionRollBack; }
		}
        public bool StartTransaction
        {
			get { return startTransaction; }
		}
        public bool MajVersDB
        {
			get { return majVersDB; }
		}
		public Type TypeMapClassDbVerX
		{
			get { return typeMapClassDbVerX; }
		}

		public override System.Version CurrentDbVersion
		{
			get { return dataVerX.DbVersion; }
		}
        public override Version FinalDbVers
        {
			get { return finalDbVers; }
		}
		public override IMiroVanVersX DataVersX
		{
			get { return dataVerX; }
		}
		public override IResult Result
		{
			get { return result; }
		}
		/// <summary>
		/// False until some step stores a result, then whatever that result reports.
		/// </summary>
		public override bool IsError
		{
			get
			{
				if(result == null)
				{
					return false;
				}
				return result.IsError;
			}
		}

		#endregion

		#region Private

		/// <summary>
		/// Builds the message from the exception FindInnerException picks out for the internal
		/// type, prefixed with the callback's type name and step when a callback is given, e.g.
		/// "My.Cb , Execute: boom"; arg must then be non-null. The first error creates a result
		/// with status 500, later ones add a line to it, and the exception is always added to
		/// errors.
		/// </summary>
		private void SetError(Exception error, IOxDbVersXCallBack callBack, IOxDbVersXCallBackArgs arg)
		{
			string msg = null;
			Exception ex = error.FindInnerException(OxErrorHelper.InternalTypeExection);
			
			if(callBack != null)
			{
				msg = callBack.GetType().FullName + " , " + arg.Step.ToString() + ": " + ex.Message;
			}
			else
			{
				msg = ex.Message;
			}
			
			if(result == null)
			{
				result = new DataResultService<IOxDbVersXCallBack>(callBack, 500, msg, ex);
			}
			else
			{
				result.AppendLine(msg);
			}
			errors.Add(ex);
		}

		/// <summary>
		/// Runs only after a failure, so result already exists; the callback gets a copy of it, and
		/// a failing rollback is merged into it.
		/// </summary>
		private void CallInitDB_RollBack(IOxDbVersXCallBack initDB)
		{
			if(initDB != null)
			{
				OxDbVersXRollBackArgs args	= new OxDbVersXRollBackArgs(managerDriver, contextVerx, result, true);
				args.CurrentDbVersion		= args.CurrentDbVersion;
				args.FinalDbVers			= args.FinalDbVers;

				using(IResult ret = initDB.RollBack(this, args))
				{
					if(ret.IsError)
					{
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}
			}
		}
		/// <summary>
		/// Execute runs even when Init failed, and each failure replaces result with one attributed
		/// to the init callback, so a failing Execute overwrites an Init failure.
		/// </summary>
		private void CallInitDB_InitAndExecute(IOxDbVersXCallBack initDB, OxDbVerXCallBackArgs args)
		{
			if(initDB != null)
			{
				args.Step = OxDbVersXStep.Init;
				using(IResult ret = initDB.Init(this, args))
				{
					if(ret.IsError)
					{
						result = new DataResultService<IOxDbVersXCallBack>(initDB);
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}

				args.Step = OxDbVersXStep.Execute;
				using(IResult ret = initDB.Execute(this, args))
				{
					if(ret.IsError)
					{
						result = new DataResultService<IOxDbVersXCallBack>(initDB);
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}
			}
		}
		/// <summary>
		/// InitContext calls this only when Init and Execute left no error.
		/// </summary>
		private void CallInitDB_Finish(IOxDbVersXCallBack initDB, OxDbVerXCallBackArgs args)
		{
			if(initDB != null)
			{
				args.Step = OxDbVersXStep.Finish;
				using(IResult ret = initDB.Finish(this, args))
				{
					if(ret.IsError)
					{
						result = new DataResultService<IOxDbVersXCallBack>(initDB);
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Each callback is added to the returned list before it is called, so a callback that
		/// fails or throws is itself rolled back. The loop stops at the first failure, leaving
		/// IsError on the list set by that callback. For example, with A, B and C where B fails,
		/// the list holds A and B, C never runs, and rollback reaches A and B. The step event fires
		/// only when the controller has no error afterwards.
		/// </summary>
		private _CallBackCalling ExecuteCallBackExecute(IOxDbVersXCallBack[] callBacks)
		{
			_CallBackCalling callBackCalling = new _CallBackCalling(OxDbVersXStep.Execute, callBacks.Length);
			OxDbVerXCallBackArgs args = new OxDbVerXCallBackArgs(managerDriver, contextVerx);

			try
			{
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;
				args.Step				= OxDbVersXStep.Execute;

				foreach(IOxDbVersXCallBack callBack in callBacks)
				{
					callBackCalling.Add(callBack);

					try
					{
						using(IResult ret = callBack.Execute(this, args))
						{
							callBackCalling.IsError = ret.IsError;
							if(ret.IsError)
							{
								result = new DataResultService<IOxDbVersXCallBack>(callBack);
								result.SetResult(ret);
								break;
							}
						}
					}
					catch(Exception ex)
					{
						callBackCalling.IsError = true;
						SetError(ex, callBack, args);
						break;
					}
				}
			}
			finally
			{
				if(!IsError)
				{
					Events.DoEvent(this, ref args);
				}
			}
			return callBackCalling;
		}
		/// <summary>
		/// Same pattern as the Execute step, applied to Init, with the same add-before-call rule
		/// for rollback.
		/// </summary>
		private _CallBackCalling ExecuteCallBackInit(IOxDbVersXCallBack[] callBacks)
		{
			_CallBackCalling callBackCalling = new _CallBackCalling(OxDbVersXStep.Init, callBacks.Length);
			OxDbVerXCallBackArgs args = new OxDbVerXCallBackArgs(managerDriver, contextVerx);

			try
			{
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;
				args.Step				= OxDbVersXStep.Init;

				foreach(IOxDbVersXCallBack callBack in callBacks)
				{
					callBackCalling.Add(callBack);

					try
					{
						using(IResult ret = callBack.Init(this, args))
						{
							callBackCalling.IsError = ret.IsError;
							if(ret.IsError)
							{
								result = new DataResultService<IOxDbVersXCallBack>(callBack);
								result.SetResult(ret);
								break;
							}
						}
					}
					catch(Exception ex)
					{
						callBackCalling.IsError = true;
						SetError(ex, callBack, args);
						break;
					}
				}
			}
			finally
			{
				if(!IsError)
				{
					Events.DoEvent(this, ref args);
				}
			}
			return callBackCalling;
		}
		/// <summary>
		/// Same pattern as the Execute step, applied to Finish.
		/// </summary>
		private _CallBackCalling ExecuteCallBackFinish(IOxDbVersXCallBack[] callBacks)
		{
			_CallBackCalling callBackCalling = new _CallBackCalling(OxDbVersXStep.Finish, callBacks.Length);
			OxDbVerXCallBackArgs args = new OxDbVerXCallBackArgs(managerDriver, contextVerx);

			try
			{
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;
				args.Step				= OxDbVersXStep.Finish;

				foreach(IOxDbVersXCallBack callBack in callBacks)
				{
					callBackCalling.Add(callBack);

					try
					{
						using(IResult ret = callBack.Finish(this, args))
						{
							callBackCalling.IsError = ret.IsError;
							if(ret.IsError)
							{
								result = new DataResultService<IOxDbVersXCallBack>(callBack);
								result.SetResult(ret);
								break;
							}
						}
					}
					catch(Exception ex)
					{
						callBackCalling.IsError = true;
						SetError(ex, callBack, args);
						break;
					}
				}
			}
			finally
			{
				if(!IsError)
				{
					Events.DoEvent(this, ref args);
				}
			}
			return callBackCalling;
		}
		
		/// <summary>
		/// Calls RollBack on every callback the failed step reached, with that step and a copy of
		/// result. Rollback failures merge into result, and unless ignoreExceptionRollBack is set
		/// the first one ends the loop. Only after the callbacks is the group's transaction rolled
		/// back, and the rollback event fires even when something throws.
		/// </summary>
		private void ExecuteCallBackRollBack(_CallBackCalling callBackCalling)
		{
			OxDbVersXRollBackArgs args = new OxDbVersXRollBackArgs(managerDriver, contextVerx, result, true);
			try
			{
				args.Step				= callBackCalling.Step;
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;

				foreach(IOxDbVersXCallBack callBack in callBackCalling)
				{
					try
					{
						using(IResult ret = callBack.RollBack(this, args))
						{
							if(ret.IsError)
							{
								result.SetResult(ret);
								if(ret.Error != null)
								{
									errors.Add(ret.Error);
								}
								if(!ignoreExceptionRollBack)
								{
									break;
								}
							}
						}
					}
					catch(Exception ex)
					{
						SetError(ex, callBack, args);
						if(!ignoreExceptionRollBack) { break; }
					}
				}

				if(startTransaction)
				{
					managerDriver.Transaction_RollBack();
				}
			}
			finally
			{
				Events.DoEventRollBack(this, ref args);
			}
		}
		/// <summary>
		/// Uses the versions captured in the global args when Execute started, not the row's
		/// current version.
		/// </summary>
		private void CallGlobalRollBack(OxDbVerXCallBackArgs argsGlobalCallBack)
		{
			if(isDefinedGlobalCallBack)
			{
				OxDbVersXRollBackArgs args	= new OxDbVersXRollBackArgs(managerDriver, contextVerx, result, true);
				args.CurrentDbVersion		= argsGlobalCallBack.CurrentDbVersion;
				args.FinalDbVers			= argsGlobalCallBack.FinalDbVers;

				using(IResult ret = globalCallBack.RollBack(this, args))
				{
					if(ret.IsError)
					{
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs before any group on the shared global args. As with the init-database callback,
		/// Execute runs whatever Init returned, and a failure replaces result.
		/// </summary>
		private void CallGlobalCallBack_InitAndExecute(OxDbVerXCallBackArgs argsGlobalCallBack)
		{
			if(isDefinedGlobalCallBack)
			{
				argsGlobalCallBack.Step = OxDbVersXStep.Init;
				using(IResult ret = globalCallBack.Init(this, argsGlobalCallBack))
				{
					if(ret.IsError)
					{
						result = new DataResultService<IOxDbVersXCallBack>(globalCallBack);
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}

				argsGlobalCallBack.Step = OxDbVersXStep.Execute;
				using(IResult ret = globalCallBack.Execute(this, argsGlobalCallBack))
				{
					if(ret.IsError)
					{
						result = new DataResultService<IOxDbVersXCallBack>(globalCallBack);
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}
			}
		}
		private void CallGlobalCallBack_Finish(OxDbVerXCallBackArgs argsGlobalCallBack)
		{
			if(isDefinedGlobalCallBack)
			{
				argsGlobalCallBack.Step = OxDbVersXStep.Finish;
				using(IResult ret = globalCallBack.Finish(this, argsGlobalCallBack))
				{
					if(ret.IsError)
					{
						result = new DataResultService<IOxDbVersXCallBack>(globalCallBack);
						result.SetResult(ret);
						if(ret.Error != null)
						{
							errors.Add(ret.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null when buildArgs is false, so global args exist only when a global callback
		/// is set; the versions are a snapshot taken at call time.
		/// </summary>
		private OxDbVerXCallBackArgs NewDbVerXCallBackArgs(bool buildArgs)
		{
			OxDbVerXCallBackArgs args = null;
			if(buildArgs)
			{
				args					= new OxDbVerXCallBackArgs(managerDriver, contextVerx);
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;
			}
			return args;
		}

		#endregion
		
		#region Publics

		/// <summary>
		/// Backs the current database up to a temporary file, copies the given file over the
		/// database, then reloads the version row and runs the callbacks in the RestoreDB context.
		/// If that run reports an error the backup is copied back; for example, a restored file
		/// whose row is newer than the target ends in IncorrectCurrentDataVersion and the previous
		/// database returns. A disallowed setting, unavailable engine or empty name throws, while a
		/// missing file, temp-file, backup or copy failure returns a 500 result.
		/// </summary>
		public override IResult RestoreDataBase(string fileName)
		{
			if(!(this._Setting.AllowedRestoreDataBase))
			{
				throw new OxTechnicalException("RestoreDataBase not authorized");
			}
			if (!managerDriver.Driver.DataBaseEngineIsAvailable)
			{
				throw new OxTechnicalException("DataBaseEngine not Available");
			}
			if (STRUtils.IsNullOrEmpty(fileName))
			{
				throw new OxArgumentNullException("fileName");
			}

			if (!FilesUtils.Exists(fileName))
			{
				return new ResultService(500, "File not found : " + fileName);
			}

			#region Backup

			string temporaryFilePath = null;
			try
			{
				temporaryFilePath = System.IO.Path.GetTempFileName();
			}
			catch (Exception ex)
			{
				return new ResultService(500, "Unable to create temp file", ex);
			}

			IDataBaseEngine iDataBaseEngine = DataHelper.GetDataBaseEngine(this);
			try
			{
				iDataBaseEngine.Backup(temporaryFilePath);
			}
			catch (Exception ex)
			{
				return new ResultService(500, "Unable to create backup:" + temporaryFilePath, ex);
			}
			finally
			{
				iDataBaseEngine.Dispose();
			}

			#endregion

			#region Restore
			
			string dataBasePathFile = DataHelper.GetDataBasePathFile();
			try
			{
				DirUtils.CopyFile(fileName, dataBasePathFile, true);
			}
			catch (Exception ex)
			{
				return new ResultService(500, "Unable to retore backup:" + dataBasePathFile, ex);
			}

			#endregion

			// dataVerX still holds the previous database's row, so the row and the callback groups
			// must be reloaded from the restored file.
			InitContext();

			OxDbVerXCallBackArgs args = new OxDbVerXCallBackArgs(managerDriver, OxDbVerXContext.RestoreDB);
			args.Step = OxDbVersXStep.Init;
			args.CurrentDbVersion = dataVerX.DbVersion;
			args.FinalDbVers = finalDbVers;

			try
			{
				Events.DoEventBeginRestoreDB(this, ref args);

				IResult iResult = Execute(OxDbVerXContext.RestoreDB);
				if (iResult.IsError)
				{
					// Puts the pre-restore database back; on this path the temporary file is
					// deleted either way.
					DirUtils.CopyFile(temporaryFilePath, dataBasePathFile, true);
				}
				System.IO.File.Delete(temporaryFilePath);
				return iResult;
			}
			finally
			{
				args					= new OxDbVerXCallBackArgs(managerDriver, OxDbVerXContext.RestoreDB);
				args.Step				= OxDbVersXStep.Finish;
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;

				Events.DoEventEndRestoreDB(this, ref args);
			}

		}
		/// <summary>
		/// InitContext runs on every call, so each run works on a freshly loaded row and callback
		/// list.
		/// </summary>
		public override IResult Execute()
		{
			InitContext();
			return Execute(OxDbVerXContext.MajApp);
		}
		/// <summary>
		/// When the stored version equals the target only the begin and end events fire. Otherwise
		/// the order is global Init and Execute, then each group, then the target version written
		/// to the row, then global Finish or RollBack. For example, stored 1.0 and target 1.2 with
		/// groups keyed 1.1 and 1.2 and majVersDB set: the row reads 1.1 after the first group, 1.2
		/// after the second, and is written 1.2 again. A stored 1.3 with target 1.2 ends in
		/// IncorrectCurrentDataVersion.
		/// </summary>
		private IResult Execute(OxDbVerXContext context)
		{
			OxDbVerXCallBackArgs args;

			// A failure left by InitContext or an earlier call stops here, before any event is
			// raised.
			if (IsError)
			{
				return result;
			}

            contextVerx					= context; 
			OxDbVerXCallBackArgs argsGlobalCallBack		= NewDbVerXCallBackArgs(isDefinedGlobalCallBack);
			bool same					= finalDbVers == dataVerX.DbVersion;

			args						= new OxDbVerXCallBackArgs(managerDriver, OxDbVerXContext.RestoreDB);

			try
			{
				args						= new OxDbVerXCallBackArgs(managerDriver, OxDbVerXContext.MajApp);
				args.Step					= OxDbVersXStep.Execute;
				args.CurrentDbVersion		= dataVerX.DbVersion;
				args.FinalDbVers			= finalDbVers;

				Events.DoEventBeginExecuteVersX(this, ref args);


				if (!same)
				{
					CallGlobalCallBack_InitAndExecute(argsGlobalCallBack);

					// Groups run only if the global callback's Init and Execute left no error.
					if (!IsError)
					{
						if (this.callBacks != null)
						{
							_CallBackCalling callBackCalling = null;
							// Without per-group transactions the manager is opened once here and
							// stays open across every group.
							if (!startTransaction)
							{
								OpenManager();
							}
							foreach (KeyValuePair<Version, IOxDbVersXCallBack[]> kvp in callBacks)
							{
								if (startTransaction)
								{
									managerDriver.StartTransaction();
								}

								try
								{
									// Each failing step is rolled back before the break, so later
									// groups never run after a failure.
									callBackCalling = ExecuteCallBackInit(kvp.Value);
									if (callBackCalling.IsError)
									{
										ExecuteCallBackRollBack(callBackCalling);
										break;
									}

									callBackCalling = ExecuteCallBackExecute(kvp.Value);
									if (callBackCalling.IsError)
									{
										ExecuteCallBackRollBack(callBackCalling);
										break;
									}

									// Writing the group's key records progress group by group. An
									// update that touches no row is treated as a failure and rolls
									// the group back.
									if (majVersDB)
									{
										try
										{
											dataVerX.DbVersion = kvp.Key;
											using (ITCOMQuery<IMiroVanVersX> query = new ITCOMQuery<IMiroVanVersX>(typeMapClassDbVerX, false))
											{
												if (query.Update(dataVerX, managerDriver) == 0)
												{
													result = new DataResultService<IOxDbVersXCallBack>(null, 500, "Not update database verion");
													ExecuteCallBackRollBack(callBackCalling);
													break;
												}
											}
										}
										catch (Exception ex)
										{
											SetError(ex, null, null);
											ExecuteCallBackRollBack(callBackCalling);
											break;
										}
									}

									callBackCalling = ExecuteCallBackFinish(kvp.Value);
									if (callBackCalling.IsError)
									{
										ExecuteCallBackRollBack(callBackCalling);
										break;
									}
								}
								finally
								{
									// Commit only when nothing failed; on failure
									// ExecuteCallBackRollBack has already rolled the transaction
									// back.
									if (startTransaction && !IsError)
									{
										managerDriver.Transaction_Commit();
									}
								}
							}
						}

						try
						{
							if (!IsError)
							{
								// A stored version above the target after all groups is an error
								// with sub-code CustomError; otherwise the row is set to the
								// target even when no group wrote it.
								if(dataVerX.DbVersion > finalDbVers)
								{
									result						= new DataResultService<IOxDbVersXCallBack>(null, 500, SR.IncorrectCurrentDataVersion);
									result.StatusSubCode		= (Int32)ExceptionCodesList.CustomError;
								}
								else
								{
									dataVerX.DbVersion = finalDbVers;
									// A committed group closes the connection.
									OpenManager();

									using (ITCOMQuery<IMiroVanVersX> query = new ITCOMQuery<IMiroVanVersX>(typeMapClassDbVerX, false))
									{
										// Zero rows updated sets status 300 and a message line
										// rather than raising an exception.
										if (query.Update(dataVerX, managerDriver) == 0)
										{
											if (result == null)
											{
												result = new DataResultService<IOxDbVersXCallBack>();
											}
											result.StatusCode = 300;
											result.AppendLine(STR_NotUpdateDatabaseVersion);
										}
									}
								}
							}
						}
						catch (Exception ex)
						{
							SetError(ex, null, null);
						}
					}

					// The global callback gets RollBack on any failure, including ones from the
					// groups, and Finish only when everything succeeded.
					if (IsError)
					{
						CallGlobalRollBack(argsGlobalCallBack);
						return result;
					}
					else
					{
						CallGlobalCallBack_Finish(argsGlobalCallBack);
					}
				}
			}
			finally
			{
				// The end event fires on every path out of the try, with the row's version as it
				// stands.
				args					= new OxDbVerXCallBackArgs(managerDriver, OxDbVerXContext.MajApp);
				args.Step				= OxDbVersXStep.Execute;
				args.CurrentDbVersion	= dataVerX.DbVersion;
				args.FinalDbVers		= finalDbVers;

				Events.DoEventEndExecuteVersX(this, ref args);
			}

            // Any stored result, including the status-300 one, is returned in place of a fresh OK
            // result.
            if(result != null)
            {
				return result;
            }
			return ResultServiceHelper.NewResultOK();
		}
		
		/// <summary>
		/// The queries given this manager do not open it, and ending a transaction closes it.
		/// </summary>
		private void OpenManager()
		{
			if (!managerDriver.IsOpen)
			{
				managerDriver.Open();
			}
		}

		/// <summary>
		/// Loads every row of the version table. More than one row throws OxTechnicalException.
		/// None inserts a row at the target version, so a new database counts as current and the
		/// following Execute runs no group. Exactly one replaces dataVerX with the loaded row. The
		/// count returned is the one found before any insert.
		/// </summary>
		private int SelectOrInsert()
		{
			int ret = 0;

			using (ITCDatasItems<IMiroVanVersX> datasItemsDataVersX = new ITCDatasItems<IMiroVanVersX>(typeMapClassDbVerX))
			{            
				datasItemsDataVersX.Select();
                ret								= datasItemsDataVersX.Count;
				if (ret > 1)
				{
					throw new OxTechnicalException(datasItemsDataVersX.RootMap.TableName + " : RowCount " + datasItemsDataVersX.Count.ToString());
				}

				if (ret == 0)
				{
					dataVerX.DbVersion = finalDbVers;
					OpenManager();
					using (ITCOMQuery<IMiroVanVersX> query = new ITCOMQuery<IMiroVanVersX>(typeMapClassDbVerX, false))
					{
						query.Insert(dataVerX, managerDriver);
					}
				}
				if (ret == 1)
				{
					dataVerX = datasItemsDataVersX[0];
				}
			}
			return ret;
		}
		/// <summary>
		/// If the first load throws for any reason, including the more-than-one-row check, and an
		/// init-database callback type is set, a fresh instance runs Init, Execute and Finish, with
		/// RollBack on failure, and is then freed. Loading is retried only if nothing failed. With
		/// no such type the exception is rethrown into the outer catches, where
		/// OxTechnicalException escapes to the caller and any other exception is recorded by
		/// SetError for Execute to return. Callback groups are gathered in every case that does not
		/// throw.
		/// </summary>
		private void InitContext()
		{
			try
			{
				try
				{
					SelectOrInsert();
				}
                catch (Exception ex)
                {
                    if (_Setting.InitDataBaseCallBack != null)
                    {
                        OxDbVerXCallBackArgs argsGlobalCallBack = NewDbVerXCallBackArgs(true);

						IOxDbVersXCallBack initDB				= (IOxDbVersXCallBack)ClassUtils.NewInstance(_Setting.InitDataBaseCallBack);
                        try
                        {
                            CallInitDB_InitAndExecute(initDB, argsGlobalCallBack);

                            if (!IsError)
                            {
                                CallInitDB_Finish(initDB, argsGlobalCallBack);
                            }
                            
                            if (IsError)
                            {
                                CallInitDB_RollBack(initDB);
                            }
                        }
                        finally
                        {
                            ClassUtils.FreeAndNull(ref initDB);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                
                     if (!IsError)
                     {
                          SelectOrInsert();
					}
				}
				
				callBacks = OxDbVerxCallBackAttribute.GetCallBacks(this);
			}
			catch (OxTechnicalException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				SetError(ex, null, null);
			}
		}

		#endregion
	}
}
