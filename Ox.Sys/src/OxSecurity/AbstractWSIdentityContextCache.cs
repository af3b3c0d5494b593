/*
 * Base for a cache of data contexts owned by a single identity. Every public operation first runs
 * a check chosen once in the constructor, then calls the matching abstract Inner method, which the
 * subclass implements to store, extract, refresh or free contexts. In checking mode the caller's
 * identity must be the very object the cache was built for; otherwise only null data contexts are
 * rejected. Subclasses can add their own rules through OnCheckIdentity and OnCheckDataContext, and
 * disposal frees every context of the owning identity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxSecurity
{
	[Serializable]
    public abstract class AbstractWSIdentityContextCache : OxObject, IWSIdentityContextCache
	{
		private IWSIdentity identity;
		/// <summary>
		/// Both handlers are set once by the constructor and never reassigned, so the checking mode
		/// cannot change during the cache's life.
		/// </summary>
		private CheckDataContextHandler checkDataContext;
		private CheckIdentityHandler checkIdentity;
		private static void InnerNoCheckIdentity(AbstractWSIdentityContextCache sender, IWSIdentity identity)
		{

		}
		private static void InnerCheckIdentity(AbstractWSIdentityContextCache sender, IWSIdentity identity)
		{
			if ( identity == null )
				throw new OxArgumentNullException(sender.GetType().FullName + " : " + "identity");

			// The operands are interface types, so this compares references: a distinct identity
			// object with the same contents is still rejected.
			if ( identity != sender.Identity )
			{
				throw new OxSecurityException(sender.GetType().FullName + " : " + "Not autorized");
			}
		}
		private static void InnerNoCheckDataContext(AbstractWSIdentityContextCache sender, IWSDataContext dataContext)
		{
			// Runs in both modes, so a null data context is always refused before
			// OnCheckDataContext reads its Identity.
			if ( dataContext == null )
				throw new OxArgumentNullException(sender.GetType().FullName + " : " + "dataContext");
		}
		private static void InnerCheckDataContext(AbstractWSIdentityContextCache sender, IWSDataContext dataContext)
		{
			InnerNoCheckDataContext(sender, dataContext);
			InnerCheckIdentity(sender, dataContext.Identity);
		}
		private void DoCheckIdentity(IWSIdentity identity)
		{
			// The fixed check runs before the overridable hook, so a subclass hook never sees an
			// identity that failed the base check.
			checkIdentity(this, identity);
			OnCheckIdentity(identity);
		}
		private void DoCheckDataContext(IWSDataContext dataContext)
		{
			checkDataContext(this, dataContext);
			OnCheckDataContext(dataContext);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected override void ExpliciteDispose()
		{
			try
			{
				// Frees through the public path, so the stored identity itself must pass the
				// check. Base disposal still runs in the finally if the check or InnerFreeAll
				// throws.
				FreeAll(identity);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		/// <summary>
		/// Called from the constructor, so an override runs before the subclass constructor body
		/// and must not rely on state that body sets.
		/// </summary>
		protected virtual bool CheckIdentity()
		{
			return true;
		}
		protected virtual void OnCheckDataContext(IWSDataContext dataContext)
		{
			// By default a data context is vetted through the identity hook, using the context's
			// own Identity.
			OnCheckIdentity(dataContext.Identity);
		}
		protected virtual void OnCheckIdentity(IWSIdentity identity)
		{

		}
		protected AbstractWSIdentityContextCache(IWSIdentity currentIdentity)
		{
			identity = currentIdentity;
			// Example: a cache built for identity A, with CheckIdentity returning true, rejects
			// GetDataContext(B, t) with OxSecurityException and GetDataContext(null, t) with
			// OxArgumentNullException. If CheckIdentity returns false, both calls reach
			// InnerGetDataContext.
			if (CheckIdentity())
			{
				checkDataContext = new CheckDataContextHandler(InnerCheckDataContext);
				checkIdentity = new CheckIdentityHandler(InnerCheckIdentity);
			}
			else
			{
				checkDataContext = new CheckDataContextHandler(InnerNoCheckDataContext);
				checkIdentity = new CheckIdentityHandler(InnerNoCheckIdentity);
			}
		}
		protected IWSIdentity Identity
		{
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			get
			{
				return identity;
			}
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected abstract void InnerAddDataContext(IWSDataContext dataContext);
		/// <summary>
		/// Check first, then store: InnerAddDataContext only receives a non-null context that
		/// passed the current mode's checks.
		/// </summary>
		public void AddDataContext(IWSDataContext dataContext)
		{
			DoCheckDataContext(dataContext);
			InnerAddDataContext(dataContext);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		protected abstract void InnerFreeDataContext(IWSDataContext dataContext);
		public void FreeDataContext(IWSDataContext dataContext)
		{
			DoCheckDataContext(dataContext);
			InnerFreeDataContext(dataContext);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract void InnerExtract(IWSDataContext dataContext);
		public void Extract(IWSDataContext dataContext)
		{
			DoCheckDataContext(dataContext);
			InnerExtract(dataContext);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract void InnerFreeDataContext(IWSIdentity identity, Type typeOfContext);
		public void FreeDataContext(IWSIdentity identity, Type typeOfContext)
		{
			DoCheckIdentity(identity);
			InnerFreeDataContext(identity, typeOfContext);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract void InnerRefresh(IWSIdentity identity, Type typeOfContext);
		public void Refresh(IWSIdentity identity, Type typeOfContext)
		{
			DoCheckIdentity(identity);
			InnerRefresh(identity, typeOfContext);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract void InnerRefreshAll(IWSIdentity identity);
		public void RefreshAll(IWSIdentity identity)
		{
			DoCheckIdentity(identity);
			InnerRefreshAll(identity);
		}
		
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract void InnerFreeAll(IWSIdentity identity);
		public void FreeAll(IWSIdentity identity)
		{
			DoCheckIdentity(identity);
			InnerFreeAll(identity);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract IWSDataContext InnerExtract(IWSIdentity identity, Type typeOfContext);
		public IWSDataContext Extract(IWSIdentity identity, Type typeOfContext)
		{
			DoCheckIdentity(identity);
			return InnerExtract(identity, typeOfContext);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract IWSDataContext InnerGetDataContext(IWSIdentity identity, Type typeOfContext);
		public IWSDataContext GetDataContext(IWSIdentity identity, Type typeOfContext)
		{
			DoCheckIdentity(identity);
			return InnerGetDataContext(identity, typeOfContext);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract IWSDataContext[] InnerGetAllDataContext(IWSIdentity identity);
		public IWSDataContext[] GetAllDataContext(IWSIdentity identity)
		{
			DoCheckIdentity(identity);
			return InnerGetAllDataContext(identity);
		}
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract bool InnerContains(IWSIdentity identity, Type typeOfdataContext);
		public bool Contains(IWSIdentity identity, Type typeOfdataContext)
		{
			DoCheckIdentity(identity);
			return InnerContains(identity, typeOfdataContext);
		}
		public abstract object SyncRoot { get; }
		public abstract bool IsSynchronized { get; }
		
		/// <summary>
		/// Shared handler shape for the static check methods. It lets the constructor pick strict
		/// or lax checks once instead of branching on every call.
		/// </summary>
		private delegate void CheckDataContextHandler(AbstractWSIdentityContextCache sender, IWSDataContext dataContext);
		private delegate void CheckIdentityHandler(AbstractWSIdentityContextCache sender, IWSIdentity identity);
	}
}
