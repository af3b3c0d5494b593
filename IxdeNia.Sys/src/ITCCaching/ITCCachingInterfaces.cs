using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.ITCCaching
{
    /// <summary>
    /// Why an item left the cache.
    /// </summary>
    [Serializable]
    public enum ITCCacheItemRemovedReason
    {
        Removed = 1,
        Expired = 2,
        Underused = 3,
        DependencyChanged = 4
    }

    /// <summary>
    /// Priority of a cached item when the cache frees memory.
    /// </summary>
    [Serializable]
    public enum ITCCacheItemPriority
    {
        Low = 1,
        BelowNormal = 2,
        Normal = 3,
        AboveNormal = 4,
        High = 5,
        NotRemovable = 6,
        Default = Normal
    }

    /// <summary>
    /// What a cache dependency watches.
    /// </summary>
    [Serializable]
    public enum CacheDependencyType
    {
        File = 0
    }

    /// <summary>
    /// Key, value and reason of an item removed from the cache.
    /// </summary>
    public interface ICacheItemRemovedArg : IDisposable
    {
        String Key { get; }
        Object Value { get; }
        ITCCacheItemRemovedReason Reason { get; }
    }

    public delegate void CacheItemRemovedHandler(object sender, ICacheItemRemovedArg arg);

    /// <summary>
    /// Identity under which a cache service is registered.
    /// </summary>
    public interface IITCCacheInfo
    {
        Guid Id { get; }
    }

    /// <summary>
    /// A cache: items by key, added with their dependency and expiration.
    /// </summary>
    public interface IITCCacheService : IITCCacheInfo, IITCSyncClasse, IDisposable
    {
        object this[string key] { get; }
        object Add(string key, object value, object dependency, DateTime absoluteExpiration, TimeSpan slidingExpiration, ITCCacheItemPriority priority);
    }

    /// <summary>
    /// Builds the dependencies given to IITCCacheService.Add.
    /// </summary>
    public interface IITCCacheDependencyFactoryService : IITCCacheInfo, IDisposable
    {
        object NewCacheDependency(CacheDependencyType dependencyType, object[] args);
    }

    /// <summary>
    /// A named context of cache dependencies.
    /// </summary>
    public interface IITCContextCacheDependency
    {
        String Id { get; }
    }

    /// <summary>
    /// Registry of the contexts of cache dependencies, by name.
    /// </summary>
    public interface IITCContextCacheDependencyController : IITCIdGuid<IITCContextCacheDependencyController>, IITCInstance, IITCSyncClasse
    {
        String Name { get; }
        void Add(IITCContextCacheDependency contextCacheDependency);
        void Remove(IITCContextCacheDependency contextCacheDependency);
        IITCContextCacheDependency this[String name] { get; }
        object Add(string contextName, string key, object value);
        string[] GetKeyCache(IITCContextCacheDependency context);
        string[] GetKeyCache(string contextName);
    }

    /// <summary>
    /// One entry of a context, told when its cached item is removed.
    /// </summary>
    public interface IITCEntryContextCacheDependency : IITCIdInstance<String, IITCEntryContextCacheDependency>
    {
        event CacheItemRemovedHandler OnChanged;
        IITCContextCacheDependency ContextCache { get; }
    }
}
