/*
 * Lets a list of concrete items T be used through the list interfaces of an interface type IT that
 * T implements. The inherited ITCList<T> still stores and owns the items. Each IT-typed member
 * casts its argument to T, and array results are cast back with CollectionUtils.ArrayCast.
 * IndexOf, Contains and Remove treat an item that is not a T as absent instead of throwing. Add,
 * Insert, ExtractIT and the indexer setter throw for such an item.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
	/// <summary>
	/// 目的为了 显示的实现一个接口，降低代码的复杂度
	/// </summary>
	/// <typeparam name="T">实现的具体类</typeparam>
	/// <typeparam name="IT">显示实现的接口</typeparam>
    [Serializable]
    public class ITCInterfaceList<T, IT> : ITCList<T>, IITCList<IT>
        where T : IT
        where IT : System.IDisposable
	{
        public ITCInterfaceList() : base() { }
        public ITCInterfaceList(IEnumerable<T> collection) : base(collection) { }
        public ITCInterfaceList(Int32 capacity) : base(capacity) { }

        // ---------ADD-----------

        public ITCInterfaceList(IEnumerable<IT> collection)
            : base(CollectionUtils.ConvertToList<T>(collection)) { }

        public void AddRangeIT(IEnumerable<IT> collection)
        {
            // Items are added one at a time through Add(IT), so an incompatible item throws after
            // the earlier items are already in the list.
            foreach (IT item in collection)
                Add(item);
        }

        // ========Extract=============
        public IT[] ToArrayIT()
        {
            return CollectionUtils.ArrayCast<T,IT>(ToArray());
        }
        public IT[] ExtractIT()
        {
            return CollectionUtils.ArrayCast<T, IT>(Extract());
        }
        
        /// <summary>
        /// Removes the item without disposing it and returns false if it was not found. An item
        /// that is not a T throws from VerifyValueType before anything changes.
        /// </summary>
        public Boolean ExtractIT(IT item)
        {
            VerifyValueType(item);
            return Extract((T)item);
        }

        IT[] IITCList<IT>.Extract()
        {
            return ExtractIT();
        }

        IT IITCList<IT>.Extract(Int32 index)
        {
            return Extract(index);
        }

        Boolean IITCMethodList<IT>.Extract(IT item)
        {
            return ExtractIT(item);
        }


        //============IList<IT>===========
        Int32 System.Collections.Generic.IList<IT>.IndexOf(IT item)
        {
            // An item that is not a T cannot be in the list, so the result is -1 rather than an
            // exception.
            if (TypeUtils.IsCompatibleObject<T>(item)) return IndexOf((T)item);
            return -1;
        }

        void System.Collections.Generic.IList<IT>.Insert(Int32 index, IT item)
        {
            VerifyValueType(item);
            Insert(index, (T)item);
        }

        IT System.Collections.Generic.IList<IT>.this[Int32 index]
        {
            get
            {
                return this[index];
            }
            set
            {
                ITCList<IT>.VerifyValueType(value);
                this[index] = (T)value;
            }
        }

        //===========ICollection<IT>===============

        public void Add(IT item)
        {
            ITCList<IT>.VerifyValueType(item);
            base.Add((T)item);
        }

        public Boolean Contains(IT item)
        {
            return TypeUtils.IsCompatibleObject<T>(item) && base.Contains((T)item);
        }

        public void CopyTo(IT[] array, Int32 arrayIndex)
        {
            // A null array passes this check and makes Array.Copy throw ArgumentNullException.
            // Count items from a ToArray snapshot are written from arrayIndex on; for example, 3
            // items copied to index 2 fill slots 2 to 4.
            if ((array != null) && (array.Rank != 1))
                throw new ITCArgumentException("Rank Multi Dim Not Supported");

            try
            {
                Array.Copy(ToArray(), 0, array, arrayIndex, Count);
            }
            catch (ArrayTypeMismatchException)
            {
                throw new ITCArgumentException("Invalid Array Type");
            }
        }

        Boolean System.Collections.Generic.ICollection<IT>.IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public Boolean Remove(IT item)
        {
            // A removed item is disposed by the base Remove. An item that is not a T returns
            // false.
            return TypeUtils.IsCompatibleObject<T>(item) && base.Remove((T)item);
        }

        //------------IEnumerable<IT>-------------

        IEnumerator<IT> IEnumerable<IT>.GetEnumerator()
        {
			// Enumerates the base list, so adding or removing items during the loop makes the
			// List<T> enumerator throw InvalidOperationException.
			foreach (T item in this)
			    yield return item;
        }

        // ---------IITCSyncClasse-------------

        Boolean IITCSyncClasse.IsSynchronized
        {
            get { return this.IsSynchronized; }
        }

        object IITCSyncClasse.SyncRoot
        {
            get { return this.SyncRoot; }
        }


        // -------- IITCList<IT> ------------

        IT IITCList<IT>.Find(object key)
        {
            return Find(key);
        }

        IT[] IITCList<IT>.FindAll(object key)
        {
            return CollectionUtils.ArrayCast<T, IT>(FindAll(key));
        }

        IT[] IITCMethodList<IT>.ToArray()
        {
            return ToArrayIT();
        }

    }
}
