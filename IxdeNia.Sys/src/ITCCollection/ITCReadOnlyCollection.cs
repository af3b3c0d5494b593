/*
 * Presents a list as read-only through both the generic and non-generic list interfaces. Every
 * read is forwarded to the wrapped list, and every write, whether an indexer setter or a mutating
 * method, throws an exception naming the runtime type. The view holds a reference rather than a
 * copy, so changes made to the wrapped list elsewhere show through. The generic class hides its
 * writes by implementing them explicitly, while the non-generic ITCReadOnlyList declares them
 * publicly and throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IxdeNia.Sys.ITCCollection
{
    /// <summary>
    /// Read-only view of a list; any write throws ITCReadOnlyCollectionException. Subclasses change
    /// the list through ReadOnlyList.
    /// </summary>
    [Serializable]
    public class ITCReadOnlyCollection<T> : ITCObject, IList<T>, IList
    {
        private const string STR_ReadOnly = "Read only collection : ";

        private IList<T> list;

        public ITCReadOnlyCollection(IList<T> list)
        {
            if (list == null)
                throw new ITCArgNullException("list");
            this.list = list;
        }

        /// <summary>
        /// Exposes the wrapped list itself, so anything a subclass does through it is seen at once
        /// by every reader of this view.
        /// </summary>
        protected IList<T> ReadOnlyList
        {
            get { return list; }
        }

        /// <summary>
        /// GetType() gives the runtime type, so a subclass instance reports its own full name after
        /// the prefix.
        /// </summary>
        private ITCReadOnlyCollectionException ReadOnlyError()
        {
            return new ITCReadOnlyCollectionException(STR_ReadOnly + GetType().FullName);
        }

        /// <summary>
        /// Get-only, so code using the class type cannot compile an assignment; the throwing
        /// setters exist only on the interface indexers.
        /// </summary>
        public T this[int index]
        {
            get { return list[index]; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool Contains(T item)
        {
            return list.Contains(item);
        }

        public int IndexOf(T item)
        {
            return list.IndexOf(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #region IList<T>, ICollection<T>

        T IList<T>.this[int index]
        {
            get { return list[index]; }
            set { throw ReadOnlyError(); }
        }

        void IList<T>.Insert(int index, T item) { throw ReadOnlyError(); }

        void IList<T>.RemoveAt(int index) { throw ReadOnlyError(); }

        void ICollection<T>.Add(T item) { throw ReadOnlyError(); }

        void ICollection<T>.Clear() { throw ReadOnlyError(); }

        bool ICollection<T>.Remove(T item) { throw ReadOnlyError(); }

        bool ICollection<T>.IsReadOnly { get { return true; } }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        #region IList, ICollection

        object IList.this[int index]
        {
            get { return list[index]; }
            set { throw ReadOnlyError(); }
        }

        int IList.Add(object value) { throw ReadOnlyError(); }

        void IList.Clear() { throw ReadOnlyError(); }

        /// <summary>
        /// The type test keeps a foreign object from being cast: with string items, Contains(5)
        /// returns false instead of throwing, and Contains(null) is false because null never passes
        /// an is test.
        /// </summary>
        bool IList.Contains(object value)
        {
            return (value is T) && list.Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            // Same type test as Contains, so a null or foreign value gives -1.
            return (value is T) ? list.IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value) { throw ReadOnlyError(); }

        void IList.Remove(object value) { throw ReadOnlyError(); }

        void IList.RemoveAt(int index) { throw ReadOnlyError(); }

        bool IList.IsFixedSize { get { return true; } }

        bool IList.IsReadOnly { get { return true; } }

        void ICollection.CopyTo(Array array, int index)
        {
            // Copies one item at a time with SetValue, converting each to the target array's
            // element type; if the array runs out of room, it throws partway, leaving the earlier
            // slots already written.
            foreach (T item in list)
                array.SetValue(item, index++);
        }

        /// <summary>
        /// False even when the wrapped list is synchronized, since this view adds no locking of its
        /// own.
        /// </summary>
        bool ICollection.IsSynchronized { get { return false; } }

        object ICollection.SyncRoot
        {
            get
            {
                // Falls back to the list object itself when it lacks the non-generic ICollection,
                // so there is always a lock target.
                ICollection c = list as ICollection;
                return c != null ? c.SyncRoot : list;
            }
        }

        #endregion
    }

    /// <summary>
    /// Read-only view of an IList; any write throws ITCReadOnlyCollectionException.
    /// </summary>
    [Serializable]
    internal sealed class ITCReadOnlyList : ITCObject, IList
    {
        private const string STR_ReadOnly = "Read only collection : ";

        private IList list;

        internal ITCReadOnlyList(IList list)
        {
            if (list == null)
                throw new ITCArgNullException("list");
            this.list = list;
        }

        private ITCReadOnlyCollectionException ReadOnlyError()
        {
            return new ITCReadOnlyCollectionException(STR_ReadOnly + GetType().FullName);
        }

        public object this[int index]
        {
            get { return list[index]; }
            set { throw ReadOnlyError(); }
        }

        public int Add(object value) { throw ReadOnlyError(); }

        public void Clear() { throw ReadOnlyError(); }

        public bool Contains(object value) { return list.Contains(value); }

        public int IndexOf(object value) { return list.IndexOf(value); }

        public void Insert(int index, object value) { throw ReadOnlyError(); }

        public void Remove(object value) { throw ReadOnlyError(); }

        public void RemoveAt(int index) { throw ReadOnlyError(); }

        public bool IsFixedSize { get { return true; } }

        public bool IsReadOnly { get { return true; } }

        public void CopyTo(Array array, int index) { list.CopyTo(array, index); }

        public int Count { get { return list.Count; } }

        /// <summary>
        /// Unlike the generic class, both synchronization members pass straight through to the
        /// wrapped list.
        /// </summary>
        public bool IsSynchronized { get { return list.IsSynchronized; } }

        public object SyncRoot { get { return list.SyncRoot; } }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
