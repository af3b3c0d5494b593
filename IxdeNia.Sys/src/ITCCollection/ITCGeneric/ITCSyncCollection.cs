/*
 * Wraps a generic collection so that its mutating calls run under one lock object, as do CopyTo
 * and the list-specific extraction, clearing and ToArray calls. Lookups, counts and enumeration go
 * straight to the inner collection. The lock object is either supplied or borrowed from the inner
 * collection, so several wrappers, or code locking the non-generic SyncRoot, can share one lock.
 * ITCSyncITCList adds the IITCList operations on the same scheme by casting the wrapped collection
 * back. Disposing the wrapper disposes the inner collection or its items and drops the reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
    /// <summary>
    /// Thread-safe wrapper of an ICollection&lt;T&gt;: writes lock SyncRoot, reads do not. The
    /// wrapper owns the collection and frees it when disposed.
    /// </summary>
    [Serializable]
    internal class ITCSyncCollection<T> : ITCObject, ICollection<T>, IITCSyncClasse
    {
        /// <summary>
        /// Owned by the wrapper and null once disposed, after which no member may be called.
        /// </summary>
        private ICollection<T> collection;
        private object syncRoot;

        protected internal ICollection<T> Collection
        {
            get { return collection; }
        }

        internal ITCSyncCollection(ICollection<T> collection)
            : this(null, collection) { }

        /// <summary>
        /// With no syncRoot, the collection's own SyncRoot is used when it has one.
        /// </summary>
        internal ITCSyncCollection(object syncRoot, ICollection<T> collection)
        {
            if (collection == null)
                throw new ITCArgNullException("collection");
            this.collection = collection;
            // Reusing the inner collection's SyncRoot means code that locks the collection
            // directly also excludes the wrapper's writers; a plain List<T>, for example, exposes
            // one through ICollection.
            if (syncRoot == null)
            {
                ICollection c = collection as ICollection;
                syncRoot = (c != null) ? c.SyncRoot : new object();
            }
            this.syncRoot = syncRoot;
        }

        protected override void ExpliciteDispose()
        {
            try
            {
                // A disposable collection is freed as a whole; otherwise its items are passed to
                // DisposeAll and the field is cleared here.
                if (collection is IDisposable)
                    ClassUtils.FreeAndNull(ref collection);
                else
                {
                    CollectionUtils.DisposeAll(collection);
                    collection = null;
                }
            }
            finally
            {
                // Runs in finally so the base disposal still happens if freeing the collection
                // throws.
                base.ExpliciteDispose();
            }
        }

        public object SyncRoot
        {
            get { return syncRoot; }
        }

        public bool IsSynchronized
        {
            // Always true because writes lock, but a caller needing a consistent read across
            // several members must still lock SyncRoot itself.
            get { return true; }
        }

        public void Add(T item)
        {
            lock (SyncRoot)
            {
                collection.Add(item);
            }
        }

        public void Clear()
        {
            lock (SyncRoot)
            {
                collection.Clear();
            }
        }

        public bool Contains(T item)
        {
            return collection.Contains(item);
        }

        /// <summary>
        /// Locks although it only reads, so the copy never overlaps an Add, Remove or Clear made
        /// through this wrapper.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            lock (SyncRoot)
            {
                collection.CopyTo(array, arrayIndex);
            }
        }

        public int Count
        {
            get { return collection.Count; }
        }

        public bool IsReadOnly
        {
            get { return collection.IsReadOnly; }
        }

        public bool Remove(T item)
        {
            lock (SyncRoot)
            {
                return collection.Remove(item);
            }
        }

        /// <summary>
        /// The enumerator takes no lock, so callers who enumerate while others write must hold
        /// SyncRoot for the whole loop.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return collection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return collection.GetEnumerator();
        }
    }

    /// <summary>
    /// Thread-safe wrapper of an IITCList&lt;T&gt;.
    /// </summary>
    [Serializable]
    internal class ITCSyncITCList<T> : ITCSyncList<T>, IITCList<T> where T : IDisposable
    {
        protected internal IITCList<T> ITCList
        {
            // The cast holds because both constructors accept only an IITCList<T>.
            get { return (IITCList<T>)Collection; }
        }

        internal ITCSyncITCList(IITCList<T> list)
            : base(list) { }

        internal ITCSyncITCList(object syncRoot, IITCList<T> list)
            : base(syncRoot, list) { }

        public T[] Extract()
        {
            lock (SyncRoot)
            {
                return ITCList.Extract();
            }
        }

        public T Extract(int index)
        {
            lock (SyncRoot)
            {
                return ITCList.Extract(index);
            }
        }

        public bool Extract(T item)
        {
            lock (SyncRoot)
            {
                return ITCList.Extract(item);
            }
        }

        /// <summary>
        /// Like the other key lookups, LastIndex and IsEmpty here, this read takes no lock.
        /// </summary>
        public bool Contains(object key)
        {
            return ITCList.Contains(key);
        }

        public T Find(object key)
        {
            return ITCList.Find(key);
        }

        public T[] FindAll(object key)
        {
            return ITCList.FindAll(key);
        }

        public int LastIndex
        {
            get { return ITCList.LastIndex; }
        }

        public void Clear(bool disposeAll)
        {
            lock (SyncRoot)
            {
                ITCList.Clear(disposeAll);
            }
        }

        public bool IsEmpty
        {
            get { return ITCList.IsEmpty; }
        }

        public T[] ToArray()
        {
            lock (SyncRoot)
            {
                return ITCList.ToArray();
            }
        }
    }
}
