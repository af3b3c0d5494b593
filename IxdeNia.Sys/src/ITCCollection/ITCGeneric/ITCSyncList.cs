/*
 * Adds the index-based IList<T> members to a locking collection wrapper. Each member takes
 * SyncRoot and then forwards to the wrapped list, which the List property gets back by casting the
 * base Collection to IList<T>. One constructor takes just the list; the other also passes a lock
 * object supplied by the caller to the base.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
    /// <summary>
    ///  内部使用,外部已经实现。只是为了内部实现方便。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    internal class ITCSyncList<T> : ITCSyncCollection<T>, IList<T>
    {
        protected internal IList<T> List
        {
            get
            {
                // The cast holds because both constructors pass an IList<T> to the base.
                return (IList<T>)Collection;
            }
        }

        internal ITCSyncList(IList<T> list)
            : base(list) { }
        internal ITCSyncList(Object syncRoot,IList<T> list)
            : base(syncRoot, list) { }

        /// <summary>
        /// Reads and writes both take SyncRoot, so a read does not see a list being changed
        /// by another thread.
        /// </summary>
        public int IndexOf(T item)
        {
            lock (SyncRoot)
            {
                return List.IndexOf(item);
            }
        }

        public void Insert(int index, T item)
        {
            lock (SyncRoot)
            {
                List.Insert(index, item);
            }
        }

        public void RemoveAt(int index)
        {
            lock (SyncRoot)
            {
                List.RemoveAt(index);
            }
        }


        public T this[int index]
        {
            get
            {
                // An index outside the list throws from the wrapped list while the lock is held,
                // and the lock block releases the lock as the exception leaves it.
                lock (SyncRoot)
                {
                    return List[index];
                }
            }
            set
            {
                lock (SyncRoot)
                {
                    List[index] = value;
                }
            }
        }

    }
}
