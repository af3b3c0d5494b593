/*
 * Holds the handler lists for every stage of database version execution and restore, each event
 * having an Async counterpart. Handlers are stored in the base under a private key object per
 * event through AddEvent and RemoveEvent. Each internal DoEvent method raises one stage. If async
 * handlers exist, it clones the arguments and dispatches the clone to them with the async flag
 * set. It then passes the original arguments by reference to the ordinary handlers. The class is
 * split into three partial parts: execution steps and rollback, execution begin and end, and
 * restore begin and end.
 */
#region usings

using System;
using System.Security.Permissions;
using IxdeNia.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;

#endregion

namespace Ox.Sys.OxServices.Data.VerX
{
	#region OxEventBuilder

	[Serializable]
	internal sealed partial class OxEventDbVersX : _AsyncEvent, IOxEventDbVersX
	{
		/// <summary>
		/// Reports the whole event set as asynchronous to the base; the answer is fixed at true.
		/// </summary>
		public override bool IsAsyncOperation
		{
			get
			{
				return true;
			}
		}

		#region _OnInit

		/// <summary>
		/// Event keys are told apart by reference, so every event needs its own new object; reusing
		/// one would merge two handler lists.
		/// </summary>
		private object _OnInit = new object();

		public event DbVersXHandler OnInit
		{
			// The assert lets the base's handler bookkeeping use reflection member access without
			// every caller holding that permission.
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_OnInit, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_OnInit, value); }
		}


		#endregion

		#region _OnExecute

		private object _OnExecute = new object();

		public event DbVersXHandler OnExecute
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_OnExecute, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_OnExecute, value); }
		}


		#endregion

		#region _OnFinish

		/// <summary>
		/// OnFinish is raised for OxDbVersXStep.Finish through DoEvent.
		/// </summary>
		private object _OnFinish = new object();

		public event DbVersXHandler OnFinish
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_OnFinish, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_OnFinish, value); }
		}

		#endregion

		#region _OnRollBack

		private object _OnRollBack = new object();

		/// <summary>
		/// Rollback handlers use the rollback delegate type, unlike the other events, and in this
		/// class are raised only through DoEventRollBack.
		/// </summary>
		public event DbVersXRollBackHandler OnRollBack
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_OnRollBack, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_OnRollBack, value); }
		}

		#endregion

		#region _AsyncOnInit

		/// <summary>
		/// Async counterparts receive a cloned argument object and are dispatched before the
		/// matching ordinary event.
		/// </summary>
		private object _AsyncOnInit = new object();

		public event DbVersXHandler AsyncOnInit
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncOnInit, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncOnInit, value); }
		}

		#endregion

		#region _AsyncOnExecute

		private object _AsyncOnExecute = new object();

		public event DbVersXHandler AsyncOnExecute
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncOnExecute, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncOnExecute, value); }
		}

		#endregion

		#region _AsyncOnFinish

		private object _AsyncOnFinish = new object();

		public event DbVersXHandler AsyncOnFinish
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncOnFinish, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncOnFinish, value); }
		}

		#endregion

		#region _AsyncOnRollBack

		private object _AsyncOnRollBack = new object();

		public event DbVersXRollBackHandler AsyncOnRollBack
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncOnRollBack, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncOnRollBack, value); }
		}

		#endregion

		/// <summary>
		/// Raises rollback: a clone goes to async handlers first, then the ordinary handlers get
		/// the caller's args by reference.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void DoEventRollBack(object sender, ref OxDbVersXRollBackArgs args)
		{
			// Contains guards the clone, so no copy is made when no async handler is registered.
			if (Contains(_AsyncOnRollBack))
			{
				// The clone keeps async handlers off the object that the ordinary handlers and the
				// caller share through ref.
				OxDbVersXRollBackArgs tArgs = (OxDbVersXRollBackArgs) args.Clone();
				// The true flag marks the async dispatch; the clone is dropped afterwards, so
				// changes made by async handlers never reach the caller.
				DoEvent(sender, _AsyncOnRollBack, ref tArgs, true);
			}

			// Ordinary dispatch on the caller's args by ref, so whatever these handlers leave in
			// args is what the caller sees afterwards.
			DoEvent(sender, _OnRollBack, ref args, false);
		}

		/// <summary>
		/// Routes by args.Step to one of three event pairs: a Finish step, for example, clones args
		/// for AsyncOnFinish when it has handlers, then passes args to OnFinish.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void DoEvent(object sender, ref OxDbVerXCallBackArgs args)
		{
			switch (args.Step)
			{
				case OxDbVersXStep.Init:
					if (Contains(_AsyncOnInit))
					{
						// Each case declares its own tArgs inside a braced block, so the name can
						// be reused in the next case.
						OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
						DoEvent(sender, _AsyncOnInit, ref tArgs, true);
					}

					DoEvent(sender, _OnInit, ref args, false);
					break;
				case OxDbVersXStep.Execute:
					if (Contains(_AsyncOnExecute))
					{
						OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
						DoEvent(sender, _AsyncOnExecute, ref tArgs, true);
					}

					DoEvent(sender, _OnExecute, ref args, false);
					break;
				case OxDbVersXStep.Finish:
					if (Contains(_AsyncOnFinish))
					{
						OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
						DoEvent(sender, _AsyncOnFinish, ref tArgs, true);
					}

					DoEvent(sender, _OnFinish, ref args, false);
					break;
				// Any step value other than Init, Execute or Finish throws, with the step name as
				// the message.
				default:
					throw new OxTechnicalException(args.Step.ToString());
			}
		}
	}

	#endregion

	#region OxEventBuilderX

	internal sealed partial class OxEventDbVersX
	{
		#region _BeginExecuteVersX

		/// <summary>
		/// Begin and end events around execution, each with an async counterpart raised first from
		/// a cloned argument.
		/// </summary>
		private object _BeginExecuteVersX = new object();

		public event DbVersXHandler BeginExecuteVersX
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_BeginExecuteVersX, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_BeginExecuteVersX, value); }
		}

		#endregion

		#region _EndExecuteVersX

		private object _EndExecuteVersX = new object();

		public event DbVersXHandler EndExecuteVersX
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_EndExecuteVersX, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_EndExecuteVersX, value); }
		}

		#endregion

		#region _AsyncBeginExecuteVersX

		private object _AsyncBeginExecuteVersX = new object();

		public event DbVersXHandler AsyncBeginExecuteVersX
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncBeginExecuteVersX, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncBeginExecuteVersX, value); }
		}

		#endregion

		#region _AsyncEndExecuteVersX

		private object _AsyncEndExecuteVersX = new object();

		public event DbVersXHandler AsyncEndExecuteVersX
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncEndExecuteVersX, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncEndExecuteVersX, value); }
		}

		#endregion

		/// <summary>
		/// Same order as the step events: async handlers get a clone, then ordinary handlers get
		/// the original by reference.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void DoEventBeginExecuteVersX(object sender, ref OxDbVerXCallBackArgs args)
		{
			if (Contains(_AsyncBeginExecuteVersX))
			{
				OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
				DoEvent(sender, _AsyncBeginExecuteVersX, ref tArgs, true);
			}

			DoEvent(sender, _BeginExecuteVersX, ref args, false);
		}

		/// <summary>
		/// Mirrors DoEventBeginExecuteVersX for the end event pair.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void DoEventEndExecuteVersX(object sender, ref OxDbVerXCallBackArgs args)
		{
			if (Contains(_AsyncEndExecuteVersX))
			{
				OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
				DoEvent(sender, _AsyncEndExecuteVersX, ref tArgs, true);
			}

			DoEvent(sender, _EndExecuteVersX, ref args, false);
		}
	}

	#endregion

	#region OxEventDbVersX

	internal sealed partial class OxEventDbVersX
	{
		#region _OnBeginRestoreDB

		/// <summary>
		/// Begin and end of a database restore, paired with async counterparts like the execution
		/// events.
		/// </summary>
		private object _OnBeginRestoreDB = new object();

		public event DbVersXHandler OnBeginRestoreDB
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_OnBeginRestoreDB, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_OnBeginRestoreDB, value); }
		}

		#endregion

		#region _OnEndRestoreDB

		private object _OnEndRestoreDB = new object();

		public event DbVersXHandler OnEndRestoreDB
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_OnEndRestoreDB, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_OnEndRestoreDB, value); }
		}

		#endregion

		#region _AsyncOnBeginRestoreDB

		private object _AsyncOnBeginRestoreDB = new object();

		public event DbVersXHandler AsyncOnBeginRestoreDB
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncOnBeginRestoreDB, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncOnBeginRestoreDB, value); }
		}

		#endregion

		#region _AsyncOnEndRestoreDB

		private object _AsyncOnEndRestoreDB = new object();

		public event DbVersXHandler AsyncOnEndRestoreDB
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			add { AddEvent(_AsyncOnEndRestoreDB, value); }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			remove { RemoveEvent(_AsyncOnEndRestoreDB, value); }
		}

		#endregion

		/// <summary>
		/// Raises the restore begin pair: cloned args go to async handlers when any exist, then the
		/// original args go to OnBeginRestoreDB.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void DoEventBeginRestoreDB(object sender, ref OxDbVerXCallBackArgs args)
		{
			if (Contains(_AsyncOnBeginRestoreDB))
			{
				OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
				DoEvent(sender, _AsyncOnBeginRestoreDB, ref tArgs, true);
			}

			DoEvent(sender, _OnBeginRestoreDB, ref args, false);
		}

		/// <summary>
		/// Raises the restore end pair in the same order, so async end handlers are dispatched
		/// before OnEndRestoreDB handlers.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		internal void DoEventEndRestoreDB(object sender, ref OxDbVerXCallBackArgs args)
		{
			if (Contains(_AsyncOnEndRestoreDB))
			{
				OxDbVerXCallBackArgs tArgs = (OxDbVerXCallBackArgs) args.Clone();
				DoEvent(sender, _AsyncOnEndRestoreDB, ref tArgs, true);
			}

			DoEvent(sender, _OnEndRestoreDB, ref args, false);
		}
	}

	#endregion
}
