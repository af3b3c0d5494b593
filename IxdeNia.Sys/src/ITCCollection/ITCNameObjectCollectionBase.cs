/*
 * Abstract base over NameObjectCollectionBase that passes every constructor, including the
 * serialization one, unchanged to the framework base. It adds a protected ExtractAll that returns
 * the collection's contents as an array and then empties the collection. It also republishes the
 * base class's explicitly implemented ICollection.SyncRoot and IsSynchronized as public
 * properties, so callers can lock on the base's sync object without casting.
 */
namespace IxdeNia.Sys.ITCCollection {
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.Serialization;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

[Serializable]
public abstract class ITCNameObjectCollectionBase : NameObjectCollectionBase, IITCNameObjectCollectionBase, IITCSyncClasse {
	
#region Constructors
protected ITCNameObjectCollectionBase() : base() {}

protected ITCNameObjectCollectionBase(IEqualityComparer equalityComparer) : base(equalityComparer) {}

protected ITCNameObjectCollectionBase(int capacity, IEqualityComparer equalityComparer) : base(capacity, equalityComparer) {}

protected ITCNameObjectCollectionBase(int capacity) : base(capacity) {}

protected ITCNameObjectCollectionBase(SerializationInfo info, StreamingContext context) : base (info, context) {}

#endregion // Constructors

#region Methods
/// <summary>
/// The finally block runs BaseClear even when the copy throws, so a failed extraction still leaves
/// the collection empty and the gathered items are lost.
/// </summary>
protected object[] ExtractAll() {
  try {
	return CollectionUtils.CopyToArray<object>(this);
  }finally {
	BaseClear();
  }
}
#endregion // Methods

#region Properties
/// <summary>
/// Gets an object that can be used to 
/// synchronize access to the System.Collections.ICollection.
/// </summary>
public object SyncRoot { get { return ((ICollection)this).SyncRoot; } }

/// <summary>
/// Always returns false.
/// </summary>
public bool IsSynchronized { get { return ((ICollection)this).IsSynchronized; } }
#endregion // Properties

} // classe ITCNameObjectCollectionBase
} //namespace
