/*
 * Data context whose refresh and locking are delegated to the identity context cache that the
 * subclass supplies. Refresh reloads through the cache's RefreshAll for this context's identity.
 * SyncRoot and IsSynchronized are the cache's own, so locking a context locks the same object as
 * its cache.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxSecurity
{
	[Serializable]
	public abstract class AbstractWSDataContextExtended : AbstractWSDataContext, IWSDataContextExtended
	{
		protected AbstractWSDataContextExtended(IWSIdentity identity, Type key)
			: base(identity, key)
		{
		}
		protected AbstractWSDataContextExtended(IWSIdentity identity)
			: base(identity)
		{
		}
        public abstract IWSIdentityContextCache WSIdentityContextCache { get; }
		public sealed override void Refresh()
		{
			WSIdentityContextCache.RefreshAll(Identity);
		}
		public sealed override object SyncRoot
		{
			get { return WSIdentityContextCache.SyncRoot; }
		}

		public sealed override bool IsSynchronized
		{
			get { return WSIdentityContextCache.IsSynchronized; }
		}
	}
}
