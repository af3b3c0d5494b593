/*
 * Takes snapshots of the child application domains of the current runtime domain whose loader
 * setup shares the WS identity, can unload those domains, and can load them again later from the
 * snapshots. _StatesPlugIn holds each snapshot (setup, cloned entry assembly name, friendly name,
 * evidence) and makes the unload and load calls. _StatesPlugInInfoArg carries the state, the
 * snapshot and a result to the hooks and listeners. For each plug-in, stop and restart follow the
 * same order: the before override, the before event, the action, the after override, then the
 * after event. DoOnDBUnLock restarts the snapshots in _BackUpPlugInArray when
 * AutomaticRestartPlugIn is true, then disposes and clears them.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Security.Policy;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.ApplicationDomain.Data.VersX
{
	/// <summary>
	/// Most VersX callbacks are overridden empty here. Derived classes customize through the
	/// virtual Do...PlugIn hooks, _DoUnLockDB and AutomaticRestartPlugIn, because DoOnDBUnLock and
	/// DoOnBeginRestoreDBVersXService are sealed.
	/// </summary>
	[Serializable]
	public class AbstractCtrlPlugInVersXHandler : AbstractVersXHandler
	{
		/// <summary>
		/// Holds the handlers of all four events, each under its own key object below, and is freed
		/// first in ExpliciteDispose. Being [NonSerialized], it is not carried over by formatter
		/// serialization, and that deserialization runs neither the constructor nor the field
		/// initializers.
		/// </summary>
		[NonSerialized]
		private BuilderAsyncEvent<_StatesPlugInInfoArg> events;
		/// <summary>
		/// Identity keys into the event table: add, remove, IsDefined and Event for one event all
		/// use the same key, so handlers of different events never mix.
		/// </summary>
		[NonSerialized]
		private object _BeforeRestartPlugIn = new object();
		[NonSerialized]
		private object _BeforeStopPlugIn    = new object();
		[NonSerialized]
		private object _RestartPlugIn		= new object();
		[NonSerialized]
		private object _StopPlugIn			= new object();
		/// <summary>
		/// Snapshots read by DoOnDBUnLock, which restarts them if AutomaticRestartPlugIn is true,
		/// then disposes them and sets this field to null, so each set serves one unlock at most.
		/// </summary>
		[NonSerialized]
		private IStatesPlugInInfo[] _BackUpPlugInArray;

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected AbstractCtrlPlugInVersXHandler():base()
		{
			events = new BuilderAsyncEvent<_StatesPlugInInfoArg>(this, true);
		}

		public event StatesPlugInInfoHandler BeforeRestartPlugIn
		{
			add		{ events.Add(_BeforeRestartPlugIn, value);		}
			remove	{ events.Remove(_BeforeRestartPlugIn, value);	}
		}

		public event StatesPlugInInfoHandler BeforeStopPlugIn
		{
			add		{ events.Add(_BeforeStopPlugIn, value);		}
			remove	{ events.Remove(_BeforeStopPlugIn, value);	}
		}

		public event StatesPlugInInfoHandler RestartPlugIn
		{
			add		{ events.Add(_RestartPlugIn, value);	}
			remove	{ events.Remove(_RestartPlugIn, value);	}
		}

		public event StatesPlugInInfoHandler StopPlugIn
		{
			add		{ events.Add(_StopPlugIn, value);	}
			remove	{ events.Remove(_StopPlugIn, value);}
		}
		/// <summary>
		/// Returns one snapshot per child domain whose setup shares the WS identity, in the order
		/// of Domains. With no child domains the array is empty. When stop is true, each domain is
		/// unloaded right after its snapshot is added, and the snapshot still holds what a later
		/// reload needs. The catch rethrows unchanged, so a failure in GetSetup, the snapshot
		/// constructor or the unload propagates, and the snapshots already taken are not returned.
		/// </summary>
		private static IStatesPlugInInfo[] BuildStatesPlugIn(bool stop)
		{
			IOxAppDomainChild[] domains = OxRuntimeAppDomain.CurrentDomain.Domains;
			List<IStatesPlugInInfo> statesPlugInInfo = new List<IStatesPlugInInfo>(domains.Length);
			try
			{
				foreach(IOxAppDomainChild domain in domains)
				{
					IOxPlugInLoaderSetup setup = domain.GetSetup();
					// The _StatesPlugIn constructor checks this flag again and throws when it is
					// false, so testing it here keeps that throw from being reached.
					if(setup.SharingWSIdentity)
					{
						_StatesPlugIn states = new _StatesPlugIn(domain);

						statesPlugInInfo.Add(states);

						if(stop)
						{							
							states.StopPlugIn();
						}
					}
					else
					{
						// Setups of domains that get no snapshot are released at once.
						ClassUtils.FreeAndNull<IOxPlugInLoaderSetup>(ref setup);
					}
				}
			}
			catch
			{
				throw;
			}

			return statesPlugInInfo.ToArray();
		}

		/// <summary>
		/// Reloads each snapshot in turn. The before-restart argument is built from a null result,
		/// while the after-restart argument is built from the result of the load. When an event has
		/// no subscribers, its argument is freed here; otherwise it is passed by ref to the event
		/// table.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private void RestartAllPlugIn(IStatesPlugInInfo[] statesPlugIns)
		{
			if(!statesPlugIns.IsElementArray())
			{
				return;
			}
			
			// Any exception from a restart or from a subscriber is logged, and the remaining
			// plug-ins are still restarted.
			foreach(IStatesPlugInInfo statesPlugIn in statesPlugIns)
			{
				// The cast below requires every element to be a _StatesPlugIn. Any other
				// IStatesPlugInInfo throws InvalidCastException after the before-restart steps;
				// the outer catch logs it and the loop moves on.
				try
				{
					_StatesPlugInInfoArg arg = new _StatesPlugInInfoArg(null, StatePlugIn.Restart, statesPlugIn);

					try
					{
						// An exception from the override is logged, and the before-restart event
						// still fires.
						DoBeforeRestartPlugIn(arg);
					}
					catch(Exception exc)
					{
						ServicesLogHelper.SetErrorLog(new OxOverrideTypeException(this.GetType().FullName, exc.FindInnerException()));
					}

					if(events.IsDefined(_BeforeRestartPlugIn))
					{
						events.Event(_BeforeRestartPlugIn, ref arg, true);
					}
					else
					{
						ClassUtils.FreeAndNull<_StatesPlugInInfoArg>(ref arg);
					}

					// On recharge le PlugIn.
					using(IResult result = ((_StatesPlugIn)statesPlugIn).RestartPlugIn())
					{
						// The argument is built while the load result is still alive, and the
						// using block disposes that result as soon as the constructor returns.
						arg = new _StatesPlugInInfoArg(result, StatePlugIn.Restart, statesPlugIn);
					}

					// The override runs before subscribers and, unlike the before-restart step, is
					// not guarded, so a throw here skips the rest of this plug-in's steps.
					DoRestartPlugIn(arg);

					if(events.IsDefined(_RestartPlugIn))
					{
						events.Event(_RestartPlugIn, ref arg, true);
					}
					else
					{
						ClassUtils.FreeAndNull<_StatesPlugInInfoArg>(ref arg);
					}
				}
				catch(Exception exc)
				{
					// The log entry wraps the exception from FindInnerException with the runtime
					// type name of this handler, so it names the derived class.
					ServicesLogHelper.SetErrorLog(new OxOverrideTypeException(this.GetType().FullName, exc.FindInnerException()));
				}
			}
		}

		/// <summary>
		/// Unloads each snapshot by its friendly name, with the same hook and event order as
		/// RestartAllPlugIn. Both arguments are built from a null result because the unload returns
		/// nothing. A null array makes foreach throw, and the empty catch swallows that.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		private void StopAllPlugIn(IStatesPlugInInfo[] statesPlugIns)
		{
			// Unlike restart, one exception stops processing of the rest, with nothing logged.
			try
			{
				foreach(IStatesPlugInInfo statesPlugIn in statesPlugIns)
				{
					_StatesPlugInInfoArg arg = new _StatesPlugInInfoArg(null, StatePlugIn.Stop, statesPlugIn);

					try
					{
						// An exception from the override is logged, and the loop goes on to the
						// before-stop event.
						DoBeforeStopPlugIn(arg);
					}
					catch(Exception exc)
					{
						ServicesLogHelper.SetErrorLog(new OxOverrideTypeException(this.GetType().FullName, exc.FindInnerException()));
					}

					if(events.IsDefined(_BeforeStopPlugIn))
					{
						events.Event(_BeforeStopPlugIn, ref arg, true);
					}
					else
					{
						ClassUtils.FreeAndNull<_StatesPlugInInfoArg>(ref arg);
					}

					// On decharge le PlugIn
					((_StatesPlugIn)statesPlugIn).StopPlugIn();
					
					// A new argument is needed because the previous one has been freed here or
					// handed to the event table.
					arg = new _StatesPlugInInfoArg(null, StatePlugIn.Stop, statesPlugIn);
					
					DoStopPlugIn(arg);

					if(events.IsDefined(_StopPlugIn))
					{
						events.Event(_StopPlugIn, ref arg, true);
					}
					else
					{
						ClassUtils.FreeAndNull<_StatesPlugInInfoArg>(ref arg);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any exception while freeing the event table is swallowed, and the finally block runs the
		/// base dispose in every case.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void ExpliciteDispose()
		{
			try
			{
				/* cela doit être en premier afin de les dispose de nous même 
					* (Anomalie potentiel inconnu –> Dispose --> ObjectDisposedObject 
					* (revient par …Destroy…()) --> Puis Dispose a nouveau --> Anomalie ObjectDisposedObject */
				ClassUtils.FreeAndNull<BuilderAsyncEvent<_StatesPlugInInfoArg>>(ref events);
			}
			catch
			{
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		/// <summary>
		/// Hook called last by DoOnDBUnLock, after the backup snapshots have been restarted (if
		/// enabled) and released. The default does nothing.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected virtual void _DoUnLockDB(object sender, EventArgs args)
		{
			return;
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected virtual void _DoOnBeginRestoreDBVersXService(object sender, IOxDbVersXCallBackArgs args)
		{
			return;
		}

		protected override void DoEndExecuteVersXService(object sender, IOxDbVersXCallBackArgs args)
		{}

		/// <summary>
		/// Read once per unlock. With the default false, the backed-up plug-ins are disposed
		/// without being reloaded; override it to return true to reload them first.
		/// </summary>
		protected virtual bool AutomaticRestartPlugIn
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// The restart must come before DisposeAll because it reads the assembly name, evidence and
		/// setup from the snapshots. Setting the field to null afterwards keeps a later unlock from
		/// touching disposed snapshots.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected sealed override void DoOnDBUnLock(object sender, EventArgs args)
		{
			if(AutomaticRestartPlugIn)
			{
				RestartAllPlugIn(_BackUpPlugInArray);
			}

			if(_BackUpPlugInArray.IsElementArray())
			{
				_BackUpPlugInArray.DisposeAll();
			}

			_BackUpPlugInArray = null;

			_DoUnLockDB(sender, args);
		}

		/// <summary>
		/// Sealed and empty, so derived classes cannot react to the begin-restore callback through
		/// this override.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected sealed override void DoOnBeginRestoreDBVersXService(object sender, IOxDbVersXCallBackArgs args)
		{
			return;
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoBeginExecuteVersXService(object sender, IOxDbVersXCallBackArgs args)
		{}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoOnFinishVersXService(object sender, IOxDbVersXCallBackArgs args)
		{}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoOnInitVersXService(object sender, IOxDbVersXCallBackArgs args)
		{
		}

		/// <summary>
		/// Called for each plug-in before the before-stop event. StopAllPlugIn logs an exception
		/// thrown here and goes on with that plug-in.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected virtual void DoBeforeStopPlugIn(IStatesPlugInInfoArgs args)
		{}

		/// <summary>
		/// Called after the unload. An exception thrown here reaches the empty catch in
		/// StopAllPlugIn, and no later plug-in is processed.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected virtual void DoStopPlugIn(IStatesPlugInInfoArgs args)
		{}

		/// <summary>
		/// Called for each plug-in before the before-restart event, with an argument built from a
		/// null result. RestartAllPlugIn logs an exception thrown here and goes on.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected virtual void DoBeforeRestartPlugIn(IStatesPlugInInfoArgs args)
		{}

		/// <summary>
		/// Receives the argument built from the load result, before any RestartPlugIn subscriber
		/// does.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected virtual void DoRestartPlugIn(IStatesPlugInInfoArgs args)
		{}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoOnRollBackVersXService(object sender, IOxDbVersXCallBackArgs args)
		{}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoOnEndRestoreDBVersXService(object sender, IOxDbVersXCallBackArgs args)
		{
			return;
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoOnExecuteVersXService(object sender, IOxDbVersXCallBackArgs args)
		{
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void DoOnDBLock(object sender, EventArgs args)
		{
		}

	}

	#region _StatesPlugIn

	[Serializable]
	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	sealed internal class _StatesPlugIn : OxObject, IStatesPlugInInfo
	{
		private string _FriendlyName;
		/// <summary>
		/// Stays null when the child is not an _IOxAppDomainChild, and RestartPlugIn then passes
		/// that null to LoadPlugIn.
		/// </summary>
		private Evidence _Evidence;
		private AssemblyName _EntryAssemblyName;
		private IOxPlugInLoaderSetup _Setup;

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void ExpliciteDispose()
		{
			try
			{
				this.Evidence = null;
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal _StatesPlugIn(IOxAppDomainChild child):base()
		{
			this.Setup = child.GetSetup();

			// Only domains whose setup shares the WS identity are accepted.
			if(!this.Setup.SharingWSIdentity)
			{
				throw new OxTechnicalException("Invalid plugIn");
			}
			
			// Aucune gestion d'erreur autorisée
			this.EntryAssemblyName = (AssemblyName)child.Identity.EntryAssemblyName.Clone();
			// StopPlugIn later unloads by this friendly name. The entry assembly name above is
			// cloned so the snapshot holds its own AssemblyName instance.
			this.FriendlyName	   = child.Identity.FriendlyName;
			if(child is _IOxAppDomainChild)
			{
				// The child's AppDomain evidence is copied into a new Evidence object held by the
				// snapshot for the reload.
				this.Evidence = new Evidence(((_IOxAppDomainChild)child)._Identity.GetAppDomain().Evidence);
			}
		}

		// Properties

		public string FriendlyName
		{
			get { return _FriendlyName; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			private set { _FriendlyName = value; }
		}

		public Evidence Evidence
		{
			get { return _Evidence; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			private set { _Evidence = value; }
		}

		public AssemblyName EntryAssemblyName
		{
			get { return _EntryAssemblyName; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			private set { _EntryAssemblyName = value; }
		}

		public IOxPlugInLoaderSetup Setup
		{
			get { return _Setup; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			private set { _Setup = value; }
		}

		/// <summary>
		/// Loads the plug-in again by the entry assembly's full name, with the saved evidence and a
		/// new OxPlugInLoaderSetup built from the saved setup. RestartAllPlugIn disposes the
		/// returned result through using.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal IDataResult<IOxAppDomainChild> RestartPlugIn()
		{
			return OxRuntimeAppDomain.CurrentDomain.LoadPlugIn(EntryAssemblyName.FullName, Evidence, new OxPlugInLoaderSetup(this.Setup));
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void StopPlugIn()
		{
			OxRuntimeAppDomain.CurrentDomain.UnLoadAppDomain(this.FriendlyName);
		}

	}

	#endregion

	#region _StatesPlugInInfoArg

	[Serializable]
	sealed internal class _StatesPlugInInfoArg : OxAgregatResult, IStatesPlugInInfoArgs
	{
		private StatePlugIn _State;
		private IStatesPlugInInfo _StatesPlugInInfo;

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void ExpliciteDispose()
		{
			try
			{
				// Only the reference to the snapshot is dropped; the snapshots themselves are
				// disposed through DisposeAll on the backup array.
				this.States = null;
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal _StatesPlugInInfoArg(IResult result, StatePlugIn state, IStatesPlugInInfo statesPlugInInfo)
		{
			// Built through ResultServiceHelper.NewResult even when result is null, which is the
			// case for the before phases and both stop phases.
			this.Result	 = ResultServiceHelper.NewResult(result);
			this.State	 = state;
			this.States  = statesPlugInInfo;
		}

		public StatePlugIn State
		{
			get { return _State; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			private set { _State = value; }
		}

		public IStatesPlugInInfo States
		{
			get { return _StatesPlugInInfo; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			private set { _StatesPlugInInfo = value; }
		}
	}

	#endregion

	#region Enum

	/// <summary>
	/// Stored as a byte and numbered from 1, so the default value 0 is neither Stop nor Restart.
	/// </summary>
	[Serializable]
	public enum StatePlugIn : byte
	{
		Stop		= 0x01,
		Restart		= 0x02
	}

	#endregion

	#region Delegate

	/// <summary>
	/// Signature shared by the four events of AbstractCtrlPlugInVersXHandler.
	/// </summary>
	[Serializable]
	public delegate void StatesPlugInInfoHandler(object sender, IStatesPlugInInfoArgs args);

	#endregion

	#region Interface

	/// <summary>
	/// Read-only view of a snapshot given to listeners. It has no friendly name, and the reload and
	/// unload calls exist only on _StatesPlugIn.
	/// </summary>
	public interface IStatesPlugInInfo
	{
		Evidence Evidence {get;}

		AssemblyName EntryAssemblyName {get;}

		IOxPlugInLoaderSetup Setup {get;}
	}

	public interface IStatesPlugInInfoArgs :IOxAgregatResult
	{
		StatePlugIn State {get;}

		IStatesPlugInInfo States {get;}
	}

	#endregion
}
