/*
 * Wraps a List<T> of disposable items and owns them. Clear (unless told not to dispose), Remove,
 * RemoveAndNull, RemoveRange, RemoveAll, RemoveAt, the indexer setter and disposal of the list
 * hand the items they drop to Dispose or to the CollectionUtils and ClassUtils helpers. The
 * Extract overloads take items out without disposing them, so the caller becomes their owner.
 * Keyed Contains, Find and FindAll search through an ITCListKeyPredicate built over this list. The
 * non-generic IList members check types with VerifyValueType before casting. No member locks, so
 * SyncRoot is created lazily for callers that lock from outside.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using System.Diagnostics;
using IxdeNia.Sys.ITCDiagnostics;
using IxdeNia.Sys.Interfaces;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using System.Collections;
using System.Collections.Generic;

namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
    [Serializable]
    [DebuggerTypeProxy(typeof(ITCGCollectionDebugView<>))]
    public class ITCList<T> : ITCObject, IITCList, IITCList<T>
        where T : IDisposable
    {
        #region STATIC

        const string STR_IncompatibleTypeAnd = "Incompatible Type : {0} and {1}";

        /// <summary>
        /// The check is made against this closed type's T, so ITCList&lt;IT&gt;.VerifyValueType
        /// checks against IT. The message names the value's runtime type and T.
        /// </summary>
        protected internal static void VerifyValueType(Object value)
        {
            if (!TypeUtils.IsCompatibleObject<T>(value))
                throw new ITCArgumentException(String.Format(STR_IncompatibleTypeAnd,
                    value.GetType().FullName,
                    typeof(T).FullName));
        }

        #endregion STATIC


        /// <summary>
        /// Holds every item; each member reads or changes the list only through this field.
        /// </summary>
        readonly List<T> innerList;

        protected override void ExpliciteDispose()
        {
            // Clear() disposes every item, and the finally still runs the base disposal if an
            // item's Dispose throws.
            try
            {
                Clear();
            }
            finally { base.ExpliciteDispose(); }
        }


        public ITCList()
            : base()
        {
            innerList = new List<T>();
        }

        public ITCList(IEnumerable<T> collection) : base()
        {
            innerList = new List<T>(collection);
        }

        public ITCList(Int32 capacity) : base()
        {
            innerList = new List<T>(capacity);
        }

        //---------------BinarySearch---------------

        public Int32 BinarySearch(T item)
        {
            return innerList.BinarySearch(item);
        }
        public Int32 BinarySearch(T item, IComparer<T> comparer)
        {
            return innerList.BinarySearch(item, comparer);
        }
        public Int32 BinarySearch(Int32 index, Int32 count, T item, IComparer<T> comparer)
        {
            return innerList.BinarySearch(index, count, item, comparer);
        }

        //------------Clear--------

        public void Clear()
        {
            Clear(true);
        }
        public void Clear(Boolean disposeAll)
        {
            // With disposeAll false, items are only removed and the caller keeps them. With true,
            // the list passes them to CollectionUtils.DisposeAll before it empties.
            if (disposeAll)
                CollectionUtils.DisposeAll<T>(innerList);
            innerList.Clear();
        }

        //-------------CopyTo-------------
        public void CopyTo(T[] array)
        {
            innerList.CopyTo(array);
        }

        public void CopyTo(T[] array, Int32 arrayIndex)
        {
            innerList.CopyTo(array, arrayIndex);
        }

        public void CopyTo(Int32 index, T[] array, Int32 arrayIndex, Int32 count)
        {
            innerList.CopyTo(index, array, arrayIndex, count);
        }

        public Boolean Contains(Object key)
        {
            // A call whose argument is statically typed as T binds to Contains(T), which uses
            // equality; any other static type binds here and searches by key. The using block
            // disposes the predicate after the search.
            using (ITCListKeyPredicate<T> predicate = new ITCListKeyPredicate<T>(key, this))
                return predicate.Find() != null;
        }


        public T Find(Object key)
        {
            // The key predicate is built over this list and disposed when the lookup returns, as
            // in Contains and FindAll.
            using (ITCListKeyPredicate<T> predicate = new ITCListKeyPredicate<T>(key, this))
                return predicate.Find();
        }

        public T[] FindAll(Object key)
        {
            using (ITCListKeyPredicate<T> predicate = new ITCListKeyPredicate<T>(key, this))
                return predicate.FindAll();
        }

        //--------------Contains---------
        public Boolean Contains(T item)
        {
            return innerList.Contains(item);
        }

        //-------------Exists------
        public Boolean Exists(Predicate<T> match)
        {
            return innerList.Exists(match);
        }

        //--------------Find-----------
        public T Find(Predicate<T> match)
        {
            return innerList.Find(match);
        }
        public T[] FindAll(Predicate<T> match)
        {
            return innerList.FindAll(match).ToArray();
        }

        public Int32 FindIndex(Predicate<T> match)
        {
            return innerList.FindIndex(match);
        }
        public Int32 FindIndex(Int32 startIndex, Predicate<T> match)
        {
            return innerList.FindIndex(startIndex, match);
        }
        public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<T> match)
        {
            return innerList.FindIndex(startIndex, count, match);
        }
        public T FindLast(Predicate<T> match)
        {
            return innerList.FindLast(match);
        }
        public Int32 FindLastIndex(Predicate<T> match)
        {
            return innerList.FindLastIndex(match);
        }
        public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<T> match)
        {
            return innerList.FindLastIndex(startIndex, count, match);
        }        
        public T Find(ref IITCPredicate<T> predicate)
        {
            // Both ref overloads pass the caller's variable to ClassUtils.FreeAndNull in the
            // finally, even if the search throws. The non-ref overloads below leave the predicate
            // to the caller.
            try { return predicate.Find(); }
            finally { ClassUtils.FreeAndNull<IITCPredicate<T>>(ref predicate); }
        }
        public T[] FindAll(ref IITCPredicate<T> predicate)
        {
            try { return predicate.FindAll(); }
            finally { ClassUtils.FreeAndNull<IITCPredicate<T>>(ref predicate); }
        }
        public T Find(IITCPredicate<T> predicate)
        {
            return predicate.Find();
        }
        public T[] FindAll(IITCPredicate<T> predicate)
        {
            return predicate.FindAll();
        }


        //--------------ForEach------------
        public void ForEach(Action<T> action)
        {
            innerList.ForEach(action);
        }

        //--------------GetEnumerator-------
        public List<T>.Enumerator GetEnumerator()
        {
            // Returning the struct enumerator lets foreach avoid boxing. Adding or removing items
            // during the loop makes the enumerator throw InvalidOperationException.
            return innerList.GetEnumerator();
        }

        //---------------GetRange---------
        public T[] GetRange(Int32 index, Int32 count)
        {
            // The result is a new array, so changing it does not affect the list. A range that
            // ends past Count throws; for example, index 3 with count 3 on 5 items.
            return innerList.GetRange(index, count).ToArray();
        }

        //--------------IndexOf------
        public Int32 IndexOf(T item)
        {
            return innerList.IndexOf(item);
        }
        public Int32 IndexOf(T item, Int32 index)
        {
            return innerList.IndexOf(item, index);
        }
        public Int32 IndexOf(T item, Int32 index, Int32 count)
        {
            return innerList.IndexOf(item, index, count);
        }

        //-------------Add----------
        public void Add(T item)
        {
            // Adding does not copy or dispose anything; from here the list is responsible for
            // disposing the item when it is removed.
            innerList.Add(item);
        }

        public void AddRange(IEnumerable<T> collection)
        {
            innerList.AddRange(collection);
        }

        public void Insert(Int32 index, T item)
        {
            innerList.Insert(index, item);
        }

        public void InsertRange(Int32 index, IEnumerable<T> collection)
        {
            innerList.InsertRange(index, collection);
        }

        //---------------LastIndexOf----------
        public Int32 LastIndexOf(T item)
        {
            return innerList.LastIndexOf(item);
        }
        public Int32 LastIndexOf(T item, Int32 index)
        {
            return innerList.LastIndexOf(item, index);
        }
        public Int32 LastIndexOf(T item, Int32 index, Int32 count)
        {
            return innerList.LastIndexOf(item, index, count);
        }

        //-----------RemoveAll----------
        public Int32 RemoveAll(Predicate<T> match)
        {
            // match runs on every item here and again in RemoveAll, so it must give the same
            // answer both times. For example, 5 items with 2 matches leave 2 items in list and a
            // res of 2.
            List<T> list = innerList.FindAll(match);
            try
            {
                // Items are removed before disposal, so match is only evaluated on live items.
                Int32 res = innerList.RemoveAll(match);
                if (CollectionUtils.IsElementListe<T>(list))
                    CollectionUtils.ClearAndDispose<T>(list);
                return res;
            }
            finally { list = null; }
        }

        //-----------RemoveAt------------
        public void RemoveAt(Int32 index)
        {
            // Reading the item first makes a bad index throw ArgumentOutOfRangeException before
            // anything changes. The removed item then goes to ClassUtils.FreeAndNull.
            T value = innerList[index];
            innerList.RemoveAt(index);
            ClassUtils.FreeAndNull<T>(ref value);
        }

        //------------Remove------------
        public Boolean Remove(T item)
        {
            // If no item is found, nothing is disposed and false is returned.
            Boolean res = innerList.Remove(item);
            if (res) item.Dispose();
            return res;
        }

        public Boolean RemoveAndNull(ref T item)
        {
            // Works like Remove, but after disposal it also sets the caller's variable to
            // default(T). When the result is false, the variable is left as it was.
            Boolean res = innerList.Remove(item);
            if (res)
            {
                item.Dispose();
                item = default(T);
            }
            return res;
        }

        //----------RemoveRange----------
        public void RemoveRange(Int32 index, Int32 count)
        {
            // GetRange copies the items first so they can still be disposed after RemoveRange
            // drops them. An out-of-range index or count throws before anything is removed.
            List<T> list = innerList.GetRange(index, count);
            innerList.RemoveRange(index, count);
            CollectionUtils.DisposeAll<T>(list);
        }

        //--------------Reverse----
        public void Reverse()
        {
            innerList.Reverse();
        }


        //---------------Sort----------
        public void Sort()
        {
            innerList.Sort();
        }

        public void Sort(IComparer<T> comparer)
        {
            innerList.Sort(comparer);
        }

        public void Sort(Comparison<T> comparison)
        {
            innerList.Sort(comparison);
        }

        public void Sort(Int32 index, Int32 count, IComparer<T> comparer)
        {
            innerList.Sort(index, count, comparer);
        }

        //------------------ToArray-------
        public T[] ToArray()
        {
            return innerList.ToArray();
        }

        //------------------TrimExcess----
        public void TrimExcess()
        {
            innerList.TrimExcess();
        }

        //------------------TrueForAll---
        public Boolean TrueForAll(Predicate<T> match)
        {
            return innerList.TrueForAll(match);
        }


        //------------------Extract Remove Liste & retourne valeurs

        public Boolean Extract(T value)
        {
            // The Extract overloads remove items without disposing them; the caller owns whatever
            // comes back.
            return innerList.Remove(value);
        }

        public T[] Extract()
        {
            // The snapshot is taken before Clear, so the array holds every item in order and is
            // empty when the list was empty.
            T[] values = innerList.ToArray();
            innerList.Clear();
            return values;
        }

        public T Extract(Int32 index)
        {
            // An invalid index throws here, before the list changes.
            T value = this[index];
            innerList.RemoveAt(index);
            return value;
        }

        //==============PROPERTIES===========

        public T this[Int32 index]
        {
            get
            {
                return innerList[index];
            }
            set
            {
                // The old item is disposed after being replaced, unless the same instance is
                // assigned again.
                T oldValue = innerList[index];
                innerList[index] = value;
                if (!Object.ReferenceEquals(oldValue, value))
                    ClassUtils.FreeObject(oldValue);
            }
        }


        //----------------GestionDuTailleDeLaListe-----------------


        public Int32 Capacity
        {
            get
            {
                return innerList.Capacity;
            }
            set
            {
                innerList.Capacity = value;
            }
        }
        [Browsable(false)]
        public Int32 Count
        {
            get
            {
                return innerList.Count;
            }
        }

        [Browsable(false)]
        public Boolean IsEmpty
        {
            get
            {
                // True when Count is 0.
                return innerList.Count <= 0;
            }
        }

        [Browsable(false)]
        public Int32 LastIndex
        {
            get
            {
                // Gives -1 for an empty list; for example, 3 items give 2.
                return innerList.Count - 1;
            }
        }

        #region IITCList Membres

        Object[] IITCList.Extract()
        {
            return CollectionUtils.ArrayCastToObject<T>(Extract());
        }

        object IITCList.Extract(int index)
        {
            return Extract(index);
        }

        Boolean IITCMethodList.Extract(Object item)
        {
            // Removes the item without disposing it; ownership passes to the caller.
            return TypeUtils.IsCompatibleObject<T>(item) && Extract((T)item);
        }

        #endregion


        int System.Collections.IList.Add(object value)
        {
            VerifyValueType(value);
            innerList.Add((T)value);
            // Count - 1 is the index of the item just appended; for example, a list that held 4
            // items returns 4.
            return Count - 1;
        }

        bool System.Collections.IList.Contains(object value)
        {
            // A value that is not a T returns false instead of throwing.
            return TypeUtils.IsCompatibleObject<T>(value) && innerList.Contains((T)value);
        }

        int System.Collections.IList.IndexOf(object value)
        {
            if (TypeUtils.IsCompatibleObject<T>(value)) return innerList.IndexOf((T)value);
            return -1;
        }

        void System.Collections.IList.Insert(int index, object value)
        {
            VerifyValueType(value);
            innerList.Insert(index, (T)value);
        }

        bool System.Collections.IList.IsFixedSize
        {
            get { return false; }
        }

        bool System.Collections.IList.IsReadOnly
        {
            get { return false; }
        }

        void System.Collections.IList.Remove(object value)
        {
            // Unlike Contains and IndexOf, a value that is not a T throws here. A found item is
            // disposed by Remove(T).
            VerifyValueType(value);
            Remove((T)value);
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return innerList[index];
            }
            set
            {
                VerifyValueType(value);
                // Goes through the typed indexer, so the replaced item is freed in the same way.
                this[index] = (T)value;
            }
        }

        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)innerList).CopyTo(array, index);
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { return ((ICollection)innerList).IsSynchronized; }
        }

        object System.Collections.ICollection.SyncRoot
        {
            // This is the inner List<T>'s own root, a different object from the lazily created
            // SyncRoot below, so code that locks one does not exclude code that locks the other.
            get { return ((ICollection)innerList).SyncRoot; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        object[] IITCMethodList.ToArray()
        {
            return CollectionUtils.ArrayCastToObject<T>(ToArray());
        }

        #region IITCSyncClasse Membres

        protected Boolean IsSynchronized
        {
            // False because no member of this class takes a lock; callers must lock SyncRoot
            // themselves.
            get { return false; }
        }

        /// <summary>
        /// Marked NonSerialized, so it is null after deserialization and is created again on first
        /// use.
        /// </summary>
        [NonSerialized]
        private Object _syncRoot;

        protected Object SyncRoot
        {
            get
            {
                // CompareExchange installs the new object only if none is set yet, so threads
                // racing on first access all get the same root and a losing thread's object is
                // discarded.
                if (_syncRoot == null)
                    System.Threading.Interlocked.CompareExchange(ref _syncRoot, new Object(), null);
                return _syncRoot;
            }
        }

        Boolean IITCSyncClasse.IsSynchronized
        {
            get { return this.IsSynchronized; }
        }

        object IITCSyncClasse.SyncRoot
        {
            get { return this.SyncRoot; }
        }

        #endregion
    }
}
