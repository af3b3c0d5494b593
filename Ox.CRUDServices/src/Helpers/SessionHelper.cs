/*
 * Keeps one data session per web-service identity and drives it through start, abort and end. Each
 * static call takes an identity and passes it to CheckAndCast, which reads the identity's
 * IWSIdentityContext.Context, creating a SessionContext there when Context is empty, and then
 * forwards the call under a shared lock. The static _CurrentSession remembers the identity last
 * started, so the app-domain handler can abort that session on a domain error or at finalization.
 * SessionContext wraps a manager driver: starting creates and opens the driver and may begin a
 * transaction, while abort rolls back and end commits, and both free the driver afterwards. Error
 * state is copied from the driver before it is freed, so IsError and ErrorTag still report after
 * the session closes.
 */
using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices;
using Ox.Sys.ModelException;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.CRUDServices.Ressources;
namespace Ox.CRUDServices.Helpers
{
	public static class SessionHelper
	{
		/// <summary>
		/// Aborts the remembered session when an app-domain context raises OnError and again at
		/// finalization.
		/// </summary>
		internal sealed class HighTrustStopSessionAppDomainHandler : AbstractAppDomainHandler
		{
			private void HighTrustStopSessionAppDomainHandler_OnError(object sender, IOxAppDomainErrorArgs args)
			{
				HighTrustStopSession();
			}

			protected override void DoInitialize(object sender)
			{
				// Only an IOxAppDomainContext sender can be subscribed to; with any other sender,
				// only DoFinalize stops the session.
				if (sender is IOxAppDomainContext)
				{
					((IOxAppDomainContext)sender).OnError += HighTrustStopSessionAppDomainHandler_OnError;
				}
			}

			protected override void DoFinalize(object sender)
			{
				HighTrustStopSession();
			}
		}

		/// <summary>
		/// Per-identity session state stored in the identity's Context; it holds a driver only
		/// between start and abort or end, and keeps the last copied error after that.
		/// </summary>
		private sealed class SessionContext : AbstractWSDataContext, IDataSession, IQuerySession, IInformationsSession
		{
			private IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver contextSession;

			private bool isError;

			private Exception error;

			/// <summary>
			/// Starts as a plain ResultService; GetErrorContext always assigns a non-null value, so
			/// ErrorTag never returns null.
			/// </summary>
			private IResult errorTag = new ResultService();

			private object _SyncRoot = new object();

			public IResult ErrorTag
			{
				get
				{
					return this.errorTag;
				}
			}

			/// <summary>
			/// Passes the identity of the current Ox security principal to the base context when
			/// the context is created.
			/// </summary>
			public SessionContext() : base(Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity)
			{
			}

			/// <summary>
			/// Copies the driver's error state so it survives the driver being freed; without a tag
			/// (a failed SQL command) the result is the driver's error.
			/// </summary>
			private void GetErrorContext()
			{
				if (this.contextSession != null && this.contextSession.IsError)
				{
					this.isError = this.contextSession.IsError;
					this.error = this.contextSession.Error;
					this.errorTag = (this.contextSession.ErrorTag as IResult);
					// The as cast yields null both when there is no tag and when the tag is of
					// another type; either way, a status 500 result is built from the driver
					// exception's message.
					if (this.errorTag == null)
					{
						this.errorTag = new ResultService(500, this.error.Message, this.error);
					}
				}
				else
				{
					// Having no driver, or a driver without an error, resets all three fields,
					// which clears any earlier error.
					this.isError = false;
					this.error = null;
					this.errorTag = new ResultService();
				}
			}

			/// <summary>
			/// Replaces the driver reference without opening, closing or freeing the previous one.
			/// </summary>
			void IDataSession.SetSession(IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver context)
			{
				this.contextSession = context;
			}

			protected override void ExpliciteDispose()
			{
				try
				{
					// Disposing while the driver is still open rolls back through AbortSession and
					// then throws, so callers must end or abort the session first; base disposal
					// still runs through the finally block.
					if (((IInformationsSession)this).IsOpen)
					{
						((IDataSession)this).AbortSession();
						throw new DataSessionException(STRUtils.Format(SR.DataSession_SessionIsNotStopped, new object[]
						{
							string.Empty
						}));
					}
				}
				finally
				{
					base.ExpliciteDispose();
				}
			}

			/// <summary>
			/// Started means a driver is held, even one that was set but never opened.
			/// </summary>
			bool IInformationsSession.IsSessionStarted
			{
				get
				{
					return this.contextSession != null;
				}
			}

			bool IInformationsSession.IsOpen
			{
				get
				{
					return this.contextSession != null && this.contextSession.IsOpen;
				}
			}

			bool IInformationsSession.IsError
			{
				get
				{
					// While the driver is held, a write that failed in the session is its error.
					if (this.contextSession != null)
					{
						this.GetErrorContext();
					}
					// After the driver is freed, this returns the value copied by the last
					// GetErrorContext.
					return this.isError;
				}
			}

			Exception IInformationsSession.Error
			{
				get
				{
					// Not refreshed here; read IsError first to get the value from a live driver.
					return this.error;
				}
			}

			bool IInformationsSession.TransactionStarted
			{
				get
				{
					return this.contextSession != null && this.contextSession.TransactionStarted;
				}
			}

			/// <summary>
			/// Throws if the driver is already open, leaving it untouched; on any other failure the
			/// driver is freed and cleared so the next start begins fresh.
			/// </summary>
			void IDataSession.StartSession(TransactionIsolation isolation)
			{
				bool alreadyOpen = false;
				try
				{
					if (this.contextSession == null)
					{
						// Reuses a driver set by SetSession; a new one, bound to this context and
						// the requested isolation, is created only when none is held.
						this.contextSession = DataHelper.NewManagerDriver(this, isolation);
					}
					if (!this.contextSession.IsOpen)
					{
						this.contextSession.Open();
						// ti_None opens without a transaction; any other level starts one, which
						// EndSession later commits and AbortSession rolls back.
						if (isolation != TransactionIsolation.ti_None)
						{
							this.contextSession.StartTransaction();
						}
					}
					else
					{
						alreadyOpen = true;
						throw new DataSessionException(STRUtils.Format(SR.DataSession_SessionIsAlreadyStarted, new object[]
						{
							string.Empty
						}));
					}
					// Refreshing right after opening clears errors left from an earlier session on
					// this context.
					this.GetErrorContext();
				}
				catch (Exception ex)
				{
					if (!alreadyOpen)
					{
						ClassUtils.FreeObject(this.contextSession);
						this.contextSession = null;
					}
					throw ex;
				}
			}

			void IDataSession.AbortSession()
			{
				try
				{
					// Aborting a missing or closed driver makes no driver call, but the finally
					// block still frees the reference and clears it.
					if (((IInformationsSession)this).IsOpen)
					{
						if (((IInformationsSession)this).TransactionStarted)
						{
							// Rollback alone ends a transactional session; Close is called only
							// when no transaction was started.
							this.contextSession.Transaction_RollBack();
						}
						else
						{
							this.contextSession.Close();
						}
						// Captured before the finally block frees the driver, so IsError can
						// report a failed rollback afterwards.
						this.GetErrorContext();
					}
				}
				finally
				{
					ClassUtils.FreeObject(this.contextSession);
					this.contextSession = null;
				}
			}

			void IDataSession.EndSession()
			{
				try
				{
					if (((IInformationsSession)this).IsOpen)
					{
						if (((IInformationsSession)this).TransactionStarted)
						{
							this.contextSession.Transaction_Commit();
						}
						else
						{
							this.contextSession.Close();
						}
					}
					// Unlike AbortSession, this refresh also runs when the driver is not open;
					// with no driver at all, it clears any earlier error.
					this.GetErrorContext();
				}
				finally
				{
					// After this, the next StartSession must create a new driver.
					ClassUtils.FreeObject(this.contextSession);
					this.contextSession = null;
				}
			}

			/// <summary>
			/// Null before a start and after an abort or end.
			/// </summary>
			IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver IQuerySession.ContextSession
			{
				get
				{
					return this.contextSession;
				}
			}

			public sealed override object SyncRoot
			{
				get
				{
					return this._SyncRoot;
				}
			}

			public sealed override bool IsSynchronized
			{
				get
				{
					return false;
				}
			}

			public sealed override void Refresh()
			{
			}
		}

		/// <summary>
		/// Holds the identity last started; AbortSession and EndSession clear it whichever identity
		/// they receive, so it tracks one session for all callers.
		/// </summary>
		private static IWSIdentity _CurrentSession;

		/// <summary>
		/// Every entry point that touches a session or _CurrentSession takes this lock.
		/// </summary>
		private static object lockInstance = new object();

		private static IDataSession CreateContext(IWSIdentityContext identityContext)
		{
			// Stored on the identity, so later calls with the same identity find this same
			// session.
			identityContext.Context = new SessionHelper.SessionContext();
			return identityContext.Context as IDataSession;
		}

		/// <summary>
		/// A Context holding an IDataSession is returned as is, and a null Context gets a new
		/// SessionContext. Any other Context, or an identity that is not an IWSIdentityContext,
		/// throws OxArgumentException.
		/// </summary>
		private static IDataSession CheckAndCast(IWSIdentity identity)
		{
			IWSIdentityContext iWSIdentityContext = identity as IWSIdentityContext;
			if (iWSIdentityContext != null)
			{
				IDataSession dataSession = iWSIdentityContext.Context as IDataSession;
				if (dataSession != null)
				{
					return dataSession;
				}
				if (iWSIdentityContext.Context == null)
				{
					return SessionHelper.CreateContext(iWSIdentityContext);
				}
				throw new OxArgumentException("IWSIdentityContext.Context");
			}
			else
			{
				throw new OxArgumentException("IWSIdentityContext");
			}
		}

		public static void AbortSession(IWSIdentity identity)
		{
			object obj = SessionHelper.lockInstance;
			lock (obj)
			{
				SessionHelper.CheckAndCast(identity).AbortSession();
				// Reached only if the abort returns; when it throws, _CurrentSession keeps the
				// identity.
				SessionHelper._CurrentSession = null;
			}
		}

		public static void EndSession(IWSIdentity identity)
		{
			object obj = SessionHelper.lockInstance;
			lock (obj)
			{
				SessionHelper.CheckAndCast(identity).EndSession();
				SessionHelper._CurrentSession = null;
			}
		}

		public static void StartSession(IWSIdentity identity)
		{
			// The public start always uses a read-committed transaction.
			SessionHelper.StartSession(identity, true);
		}

		internal static void StartSession(IWSIdentity identity, TransactionIsolation isolation)
		{
			object obj = SessionHelper.lockInstance;
			lock (obj)
			{
				SessionHelper.CheckAndCast(identity).StartSession(isolation);
				// Recorded only after a successful start, so a failed start leaves the previous
				// value.
				SessionHelper._CurrentSession = identity;
			}
		}

		internal static void StartSession(IWSIdentity identity, bool startTransaction)
		{
			// true maps to ti_ReadCommitted, and false maps to ti_None, which means no
			// transaction.
			SessionHelper.StartSession(identity, startTransaction ? TransactionIsolation.ti_ReadCommitted : TransactionIsolation.ti_None);
		}

		internal static IResult Result(IWSIdentity identity)
		{
			IResult result;
			// IsError takes and releases the lock itself, so the check and the ErrorTag read are
			// two separately locked steps.
			if (SessionHelper.IsError(identity))
			{
				object obj = SessionHelper.lockInstance;
				lock (obj)
				{
					result = ((IQuerySession)SessionHelper.CheckAndCast(identity)).ErrorTag;
				}
				return result;
			}
			// With no error, the result is a fresh OK result with no messages.
			result = ResultServiceHelper.NewResultOK(new string[0]);
			return result;
		}

		internal static bool IsError(IWSIdentity identity)
		{
			object obj = SessionHelper.lockInstance;
			bool isError;
			lock (obj)
			{
				// Reading IsError also refreshes the copied error state from a live driver.
				isError = SessionHelper.CheckAndCast(identity).IsError;
			}
			return isError;
		}

		internal static bool SessionStarted
		{
			get
			{
				object obj = SessionHelper.lockInstance;
				bool result;
				lock (obj)
				{
					// True while any identity has started and not yet ended or aborted; this is
					// not tracked per identity.
					result = (SessionHelper._CurrentSession != null);
				}
				return result;
			}
		}

		private static void HighTrustStopSession()
		{
			Type typeFromHandle = typeof(SessionHelper);
			// Locks on the type rather than on lockInstance, so concurrent callers of this method
			// check and abort one at a time; SessionStarted and AbortSession still take
			// lockInstance inside.
			lock (typeFromHandle)
			{
				if (SessionHelper.SessionStarted)
				{
					SessionHelper.AbortSession(SessionHelper._CurrentSession);
				}
			}
		}
	}
}
