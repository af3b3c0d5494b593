/*
 * Process-wide registry that maps a connector Type to its context callback object;
 * AbstractCallBackLibrary reads from it when a callback begins. It also holds a single app-domain
 * context library, which is set through InitRegistries.
 */
using System;
using System.Collections;

namespace Ox.CallBackLibrary
{
    public static class CachedContextCallBack
    {
        private static readonly object lockInstance = new object();

        /// <summary>
        /// Hashtable.Synchronized makes single registrations and lookups thread-safe without taking
        /// lockInstance.
        /// </summary>
        private static readonly Hashtable cachedContextCallBack
            = Hashtable.Synchronized(new Hashtable());

        private static IContextAppDomainCallBackLibrary _AppDomainContextLibrary;

        public static bool IsInit
        {
            get { return _AppDomainContextLibrary != null; }
        }

        public static IContextAppDomainCallBackLibrary AppDomainContextLibrary
        {
            get { return _AppDomainContextLibrary; }
        }

        public static void InitRegistries(IContextAppDomainCallBackLibrary appDomainContextLibrary)
        {
            if (appDomainContextLibrary == null)
                throw new Ox.Sys.ModelException.OxArgumentNullException("appDomainContextLibrary");

            lock (lockInstance)
            {
                // Passing the instance already held does nothing; a different one replaces it, and
                // the old one is handed to FreeAndNull first.
                if (appDomainContextLibrary != _AppDomainContextLibrary)
                {
                    IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _AppDomainContextLibrary);
                    _AppDomainContextLibrary = appDomainContextLibrary;
                }
            }
        }

        public static void RegistryContextCallBack<T>(Type typeOfConnector, T contextImageCallBack)
            where T : IContextImageCallBack
        {
            // The indexer overwrites an earlier registration for the same connector type instead
            // of throwing.
            cachedContextCallBack[typeOfConnector] = contextImageCallBack;
        }

        public static T GetContextCallBack<T>(Type typeOfConnector)
            where T : IContextImageCallBack
        {
            if (cachedContextCallBack.ContainsKey(typeOfConnector))
                return (T)cachedContextCallBack[typeOfConnector];

            // An unregistered type yields default(T), which the caller treats as not defined when
            // it is null.
            return default(T);
        }
    }
}
