/*
 * Represents one named entry of a context cache dependency and turns a cache removal notification
 * into an OnChanged event that carries a CacheItemRemovedArg. The owning context passed to the
 * constructor is kept and exposed through ContextCache.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCReflection;


namespace IxdeNia.Sys.ITCCaching
{
    [Serializable]
    internal class ITCEntryContextCacheDependency : ITCStringIdInstanceComparer<IITCEntryContextCacheDependency>,
		IITCEntryContextCacheDependency
	{
        public event CacheItemRemovedHandler OnChanged;

		private IITCContextCacheDependency contextCache;

        public ITCEntryContextCacheDependency(IITCContextCacheDependency contextCache,String name)
            : base(name, StringIdComparerType.CompareTypeA)
		{
			this.contextCache = contextCache;
		}

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        internal void CacheItemRemovedCallBack(string key, object value, ITCCacheItemRemovedReason reason)
        {
            // When no handlers are subscribed, no arg is built. When there are handlers, the using
            // block disposes the arg as soon as they return, so a handler must copy Key, Value or
            // Reason if it needs them later.
            if (OnChanged != null)
                using (CacheItemRemovedArg arg = new CacheItemRemovedArg(key, value, reason))
                    OnChanged(this, arg);
        }

        #region IITCEntryContextCacheDependency Membres

        public IITCContextCacheDependency ContextCache
        {
            get { return contextCache; }
        }
        #endregion

    }
}
