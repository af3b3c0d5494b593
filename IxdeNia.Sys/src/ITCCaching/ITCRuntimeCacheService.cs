/*
 * Keeps process-wide registries of cache services and cache dependency factories keyed by their
 * Guid Id, plus one default of each, and uses those defaults to cache values tied to files.
 * Registration, lookup and removal work on synchronized Hashtables created in the static
 * constructor. The two defaults are replaced under a private lock and may hold services that were
 * never registered. Enabled requires both defaults, and the file methods check it first:
 * AddOrGet_FileDependency looks up the path and, on a miss, builds the value and stores it through
 * Add_FileDependency.
 */
using System;
using System.Collections;
using IxdeNia.Sys.Utils ;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Config ;

namespace IxdeNia.Sys.ITCCaching
{
    public static class ITCRuntimeCacheService
    {

        /// <summary>
        /// Each registry maps a service's Guid Id to the instance; Hashtable.Synchronized lets
        /// individual Add, Remove and lookup calls come from several threads.
        /// </summary>
        private static Hashtable registriesCacheService;
        private static Hashtable registriesCacheDependencyFactoryService;

        private static Hashtable init_CacheDependencyFactoryService()
        {
            return Hashtable.Synchronized(new Hashtable());
        }

        private static Hashtable init_RegistryCacheService()
        {
            return Hashtable.Synchronized(new Hashtable());
        }

        /// <summary>
        /// Guards only the replacement of the two defaults; registry calls rely on the synchronized
        /// Hashtables.
        /// </summary>
        static object internalStaticObjectShync = new object();

        /// <summary>
        /// Passed to the cache service's Add to mean no absolute expiry time and a zero sliding
        /// window.
        /// </summary>
        public static readonly DateTime NoAbsoluteExpiration = DateTime.MaxValue;
        public static readonly TimeSpan NoSlidingExpiration = TimeSpan.Zero;

        static ITCRuntimeCacheService() 
        {
            registriesCacheService = init_RegistryCacheService();
            registriesCacheDependencyFactoryService = init_CacheDependencyFactoryService();
        }

     
        public static void CacheServiceSet( IITCCacheService cacheservice )
        {
            // Hashtable.Add throws ArgumentException when the Id is already registered, so
            // replacing a service requires removing it first.
            registriesCacheService.Add(cacheservice.Id , cacheservice);
        }

        public static void CacheDependencyFactoryServiceSet( IITCCacheDependencyFactoryService cacheDependencyFactoryService)
        {
            registriesCacheDependencyFactoryService.Add(cacheDependencyFactoryService.Id ,cacheDependencyFactoryService);
        }

        public static IITCCacheService CacheServiceGet( Guid id )
        {
            // An unregistered Guid gives null, as the Hashtable indexer does for missing keys.
            return  (IITCCacheService) registriesCacheService[id]; 
        }

        public static IITCCacheDependencyFactoryService CacheDependencyFactoryServiceGet( Guid id )
        {
            return (IITCCacheDependencyFactoryService) registriesCacheDependencyFactoryService[id]; 
        }

        /// <summary>
        /// suppression du services
        /// </summary>
        /// <param name="id"></param>
        /// <returns>retourn l'instance actuelle</returns>
        public static IITCCacheService CacheServiceRemove( Guid id )
        {
            IITCCacheService instance = CacheServiceGet(id) ; 

            if ( instance != null )
            {
                // The current default cannot be removed; the ITCException leaves both the registry
                // and the default unchanged.
                if ( instance == defaultCacheService )
                    throw new ITCException(id + " is default service");

                registriesCacheService.Remove(id);
            }
        
            return instance;
        }

        /// <summary>
        /// suppression du services
        /// </summary>
        /// <param name="id"></param>
        /// <returns>retourn l'instance actuelle</returns>
        public static IITCCacheDependencyFactoryService CacheDependencyFactoryServiceRemove(Guid id)
        {
            IITCCacheDependencyFactoryService instance = CacheDependencyFactoryServiceGet(id);

            if (instance != null)
            {
                if (instance == defaultCacheDependencyFactory)
                    throw new ITCException(id + " is default service");

                registriesCacheDependencyFactoryService.Remove(id);
            }

            return instance;
        }

        /// <summary>
        /// These overloads check registration only by Id, so a different instance with a registered
        /// Id also reports true.
        /// </summary>
        public static bool IsRegistryCacheService(IITCCacheInfo info)
        {
            return registriesCacheService.ContainsKey(info.Id);
        }

        public static bool IsRegistryCacheService( IITCCacheService cacheservice )
        {
            return registriesCacheService.ContainsKey ( cacheservice.Id);
        }

        public static bool IsRegistryCacheService(Guid id)
        {
            return registriesCacheService.ContainsKey(id);
        }

        public static bool IsRegistryCacheDependencyFactoryService(Guid id)
        {
            return registriesCacheDependencyFactoryService.ContainsKey(id);
        }

        public static bool Enabled
        {
            get
            {
                // Both are needed because file caching asks the factory for a dependency and the
                // service to store the entry.
                return defaultCacheService != null && defaultCacheDependencyFactory != null; 
            }
        }

        #region  DefaultCacheManagerService

        /// <summary>
        /// The defaults are independent of the registries: registering a service does not make it
        /// the default.
        /// </summary>
        private static IITCCacheService defaultCacheService; 

        private static IITCCacheDependencyFactoryService defaultCacheDependencyFactory;

        public static IITCCacheDependencyFactoryService DefaultCacheDependencyFactory
        {
            get
            {
                return defaultCacheDependencyFactory;
            }
            set
            {
                lock (internalStaticObjectShync)
                {
                    // Assigning the current instance again returns early, so an unregistered
                    // default is not freed and then stored again.
                    if (ReferenceEquals( defaultCacheDependencyFactory , value))
                        return ;

                    // When the previous default is not a registered factory, it goes through
                    // ClassUtils.FreeAndNull before being replaced.
                    if (defaultCacheDependencyFactory != null && !IsRegistryCacheDependencyFactoryService(defaultCacheDependencyFactory.Id))
                        ClassUtils.FreeAndNull<IITCCacheDependencyFactoryService>(ref defaultCacheDependencyFactory);

                    // A null value is accepted and makes Enabled false.
                    defaultCacheDependencyFactory = value;
                }
            }

        }

        public static IITCCacheService DefaultCacheService
        {
            get
            {
                return defaultCacheService;
            }
            set
            {
                lock (internalStaticObjectShync)
                {
                    if (ReferenceEquals( defaultCacheService , value))
                        return ;

                    // When the previous default is not registered, it goes through
                    // ClassUtils.FreeAndNull before the new one is stored.
                    if (defaultCacheService != null && !IsRegistryCacheService(defaultCacheService.Id))
                        ClassUtils.FreeAndNull<IITCCacheService> ( ref defaultCacheService);

                    defaultCacheService = value;
                }
            }
        }

        #endregion

        #region Instance FileCacheData

        /// <summary>
        /// Returns the cached value for the file, or builds it with newValueHandler and caches it.
        /// The key is the file's path, so two files with the same name in different directories
        /// have one entry each.
        /// </summary>
        public static object AddOrGet_FileDependency( string filePath, ITCGEventTypeSenderHandle<Object, String> newValueHandler)
        {

            if (! Enabled)
                throw new ITCException("Cache Not available" );

            var itemKey = filePath;

            // The path itself is the key, and the lookup runs outside the lock. On a miss,
            // newValueHandler runs while holding the service's SyncRoot, so misses from several
            // threads build their values one at a time.
            var found = defaultCacheService[itemKey];

            if (found == null)
                lock (defaultCacheService.SyncRoot)
                {
                    found = newValueHandler(filePath);
                    Add_FileDependency(filePath, found);
                }
            
            // The handler's result is returned, not the value returned by Add_FileDependency.
            return found ; 
        }

        /// <summary>
        /// ajoute un un file dependence dans le cache string recoit le nom du fichier avec le path
        /// </summary>
        /// <param name="filePath"></param>
        public static object Add_FileDependency( string filePath, object value)
        {

            if (!Enabled)
                throw new ITCException("Cache Not available");


            // A dependency is only created for an existing file; a missing file throws
            // ITCException and nothing is cached.
            if (!FilesUtils.Exists (filePath))
                throw new ITCException(filePath + "not exist" );

            var itemKey = filePath;
            
            // The dependency watches the path that is also the cache key.
            var dependencyContainer = defaultCacheDependencyFactory.NewCacheDependency( CacheDependencyType.File , new Object[] {filePath});


            // NotRemovable priority with neither absolute nor sliding expiration leaves the file
            // dependency as the only expiry condition on the entry.
            return     defaultCacheService.Add  ( itemKey, 
                                    value , 
                                    dependencyContainer ,
                                    NoAbsoluteExpiration,
                                    NoSlidingExpiration,
                                    ITCCacheItemPriority.NotRemovable);
        }

        #endregion

    }
}
