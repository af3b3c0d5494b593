/*
 * Abstract base for serializable entity lists. It wraps a private List<T> and implements IList<T>,
 * ICollection<T> and the non-generic IList and ICollection by delegating to that list. Clearing
 * disposes the removed entities by default; Clear(false) only empties the list. The
 * IEntityList<T>.EntityList array view copies the items out on get and, on set, replaces the
 * contents, disposing the old entities. Dispose clears with disposal and sets the inner list to
 * null, so no member may be called afterwards.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.Entity.OxCollections.OxGeneric
{
    [Serializable]

    [XmlRoot("EntityList")]
    public abstract class OxEntityList<T> :OxObject, IEntityList<T> where T : IEntity
    {
        #region constructor

        protected OxEntityList() : base() { entityList = new List<T>(); }

        /// <summary>
        /// A null collection makes the List constructor throw ArgumentNullException.
        /// </summary>
        protected OxEntityList(IEnumerable<T> collection) : base() { entityList = new List<T>(collection); }
        /// <summary>
        /// A negative capacity makes the List constructor throw ArgumentOutOfRangeException.
        /// </summary>
        protected OxEntityList(Int32 capacity) : base() { entityList = new List<T>(capacity); }

        #endregion constructor

        #region methodes protected

        /// <summary>
        /// The getter returns a fresh copy, so changing the array does not change the list. The
        /// setter disposes the current entities before adding the new ones; setting two items on a
        /// list of three leaves a count of two.
        /// </summary>
        protected T[] GetSetEntitiesArray
        {
            get
            {
                return entityList.ToArray();
            }
            set
            {
                Clear(true);
                entityList.AddRange(value);
            }
        }
        #endregion methodes protected


        #region proprietes public
        public Int32 Count { get { return entityList.Count; } }
        #endregion proprietes public

        #region methodes Dispose

        /// <summary>
        /// Disposes every entity, then drops the list reference itself.
        /// </summary>
        private void ClearAndDisposeEntityList()
        {
            Clear(true);
            entityList = null;
        }
        /// <summary>
        /// The finally block makes base disposal run even if an entity's disposal throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                this.ClearAndDisposeEntityList();
            }
            finally
            {
                base.ExpliciteDispose();
            }

        }
        #endregion methodes Dispose

        #region IEnumerable members

        /// <summary>
        /// Iterates the live list, so adding or removing items while enumerating makes List's
        /// enumerator throw InvalidOperationException.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
           foreach (var item in entityList)yield return item;
        }
        #endregion IEnumerable members

        #region IList<T> Members

        public int IndexOf(T item) { return entityList.IndexOf(item); }

        public void Insert(int index, T item) { entityList.Insert(index, item); }

        public void RemoveAt(int index) { entityList.RemoveAt(index); }

        public T this[int index]
        {
            get { return entityList[index]; }
            set { entityList[index] = value; }
        }
        #endregion IList<T> Members

        #region ICollection<T> Members

        public void Add(T item) { entityList.Add(item); }

        /// <summary>
        /// true goes through CollectionUtils.ClearAndDispose; false only empties the list, leaving
        /// the entities usable by whoever still holds them.
        /// </summary>
        public void Clear(bool dispose)
        {
            if (dispose)
            { CollectionUtils.ClearAndDispose(entityList); }
            else
            { entityList.Clear(); }
        }
        /// <summary>
        /// The parameterless form, which callers through ICollection&lt;T&gt; reach, disposes the
        /// entities.
        /// </summary>
        public void Clear() { this.Clear(true); }

        public bool Contains(T item) { return entityList.Contains(item); }

        public void CopyTo(T[] array, int arrayIndex) { entityList.CopyTo(array, arrayIndex); }

        public bool IsReadOnly
        {
            // Taken from the inner List<T>, which always reports false.
            get { return((ICollection<T>)entityList).IsReadOnly; }
        }

        public bool Remove(T item) { return entityList.Remove(item); }

        #endregion ICollection<T> Members

        #region IEntityList<T> Membres

        T[] IEntityList<T>.EntityList
        {
            get
            {
                return this.GetSetEntitiesArray;
            }
            set
            {
                this.GetSetEntitiesArray = value;
            }
        }
        #endregion IEntityList<T> Membres

        #region IList Membres

        /// <summary>
        /// Returns the new item's index, which is the last position; for example, adding to a list
        /// of four returns 4.
        /// </summary>
        int IList.Add(object value)
        {
            // A value that is not a T throws InvalidCastException here, and the same cast applies
            // in every IList member below.
            this.Add((T)value);
            return this.Count - 1;
        }

        bool IList.Contains(object value)
        {
            return this.Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            return this.IndexOf((T)value);
        }

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (T)value);
        }

        /// <summary>
        /// The list grows and shrinks through Add, Insert and Remove.
        /// </summary>
        bool IList.IsFixedSize
        {
            get { return false; }
        }

        void IList.Remove(object value)
        {
            this.Remove((T)value);
        }

        void IList.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (T)value;
            }
        }

        #endregion IList Membres

        #region ICollection Membres

        /// <summary>
        /// Delegates to List's ICollection.CopyTo, which checks the target array's rank, bounds and
        /// element type.
        /// </summary>
        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)entityList).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)entityList).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)entityList).SyncRoot; }
        }

        #endregion ICollection Membres

        #region fields

        private List<T> entityList;
        #endregion fields
    }
}
