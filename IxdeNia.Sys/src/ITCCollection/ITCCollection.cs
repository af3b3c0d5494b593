namespace IxdeNia.Sys.ITCCollection {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

/// <summary>
/// Représente une collection thread-safe.
/// </summary>
[Serializable]
internal class ITCSyncCollection : ITCObject, ICollection, IITCSyncClasse
{
#region Properties

/// <summary>
/// Ownership passes to this wrapper: disposing the wrapper disposes or frees the wrapped
/// collection.
/// </summary>
private ICollection collection ;

/// <summary>
/// Obtient la collection interne.
/// </summary>
protected internal ICollection Collection { get { return collection ; } }

#endregion // Properties

#region Methods

protected override void ExpliciteDispose() {
  try {
    // A disposable collection is freed as a whole; otherwise each element is disposed, and the
    // reference is then released.
    if(collection is IDisposable) {
      ClassUtils.FreeAndNull(ref collection);
    }else {
	  CollectionUtils.DisposeAll(collection);
	  collection = null ;
	}
  } finally {
	base.ExpliciteDispose();
  }
}

#endregion // Methods

#region Constructors

internal ITCSyncCollection(ICollection collection) {
  if (collection == null)
  {
	  throw new ITCArgNullException("collection");
  }
  this.collection = collection ;
}

#endregion // Constructors

#region ICollection Members

/// <summary>
/// Copie les éléments de l'objet dans le tableau unidimensionnel spécifié.
/// </summary>
/// <param name="array">
/// A <see cref="System.Array">System.Array</see> to copy the elements to.
/// </param>
/// <param name="index">
/// The index of the first element to copy.
/// </param>
public void CopyTo(Array array, int index) {
  // Locks the inner collection's SyncRoot, so callers who lock the same object directly are
  // serialized with this wrapper.
  object syncRoot = SyncRoot ;
  
  Monitor.Enter(syncRoot);
  try {    
	collection.CopyTo(array, index);
  }finally { 
    Monitor.Exit(syncRoot); 
  }
}

/// <summary>
/// Returns the number of elements in the collection.
/// </summary>
/// <value>
/// The number of elements in the collection.
/// </value>
public int Count { get { return collection.Count; } }

/// <summary>
/// Always returns true.
/// </summary>
/// <value>
/// Always <code>true</code>.
/// </value>
public bool IsSynchronized { get{return true;} }

/// <summary>
/// Gets the object used to synchronize access to the underlying collection.
/// </summary>
/// <value>
/// The synchronization object of the underlying collection.
/// </value>
public object SyncRoot { get{return collection.SyncRoot;} }
#endregion

#region Default implementation ...

/// <summary>
/// Returns an <see cref="System.Collections.IEnumerator">System.Collections.IEnumerator</see> that iterates 
/// through the underlying collection.
/// </summary>
/// <returns>
/// An <see cref="System.Collections.IEnumerator">System.Collections.IEnumerator</see> for the 
/// underlying collection.
/// </returns>
public IEnumerator GetEnumerator()
{
	return collection.GetEnumerator();
}

/// <summary>
/// Serves as a hash function for a particular type.
/// </summary>
/// <returns>
/// <para>A hash code for the current <see cref="ITCSyncCollection">System.Object</see>.</para>
/// </returns>
public override int GetHashCode() { return collection.GetHashCode(); }

/// <summary>
/// Returns a <see cref="System.String">System.String</see> that represents the current <see cref="System.Object">ITCSyncCollection</see>.
/// </summary>
/// <returns>
/// <para>A <see cref="System.String">System.String</see> that represents the current <see cref="System.Object">System.Object</see>.</para>
/// </returns>
public override string ToString() { return collection.ToString() ;}

#endregion // Default implementation
}

/// <summary>
/// Représente une liste thread-safe.
/// </summary>
[Serializable]
internal class ITCSyncList : ITCSyncCollection, IList {

#region Properties
/// <summary>
/// Obtient la list interne.
/// </summary>
protected internal IList List { get { return (IList) Collection ;} }
#endregion // Properties


#region Constructors
/// <summary>
/// The argument is stored as an ICollection, and the List accessor casts it; a non-IList argument
/// fails at first use, not here.
/// </summary>
internal ITCSyncList(ICollection collection) : base(collection) {}
#endregion // Constructors

#region Methods

/// <summary>
/// Supprime toutes les composants de la <see cref="IList">IList </see>.
/// </summary>
/// <exception cref="ITCDisposeException">
/// Peut génerer une <see cref="ITCDisposeException"/> quand un des éléments se dispose à la suppression.
/// </exception>
public void Clear()
{
  object syncRoot = SyncRoot ;
  
  Monitor.Enter(syncRoot);
  try {    
	List.Clear();
  }finally { 
    Monitor.Exit(syncRoot); 
  }
}

/// <summary>
/// Ajoute une objet.
/// </summary>
public int Add(object value) {
  object syncRoot = SyncRoot ;
  
  Monitor.Enter(syncRoot);
  try {    
	return List.Add(value);
  }finally { 
    Monitor.Exit(syncRoot); 
  }
}

/// <summary>
/// Contains reads without locking, so it may run alongside a locked write; IndexOf and the
/// indexer getter take SyncRoot.
/// </summary>
public bool Contains(object value) { return List.Contains(value); } 

public int IndexOf(object value) { lock (SyncRoot) { return List.IndexOf(value) ; } } 

public void Insert(int index,object value) {
  object syncRoot = SyncRoot ;
  
  Monitor.Enter(syncRoot);
  try {    
	List.Insert(index, value);
  }finally { 
    Monitor.Exit(syncRoot); 
  }
} 
  
/// <summary>
/// Supprime la première occurrence d'un élément dans la liste.
/// </summary>
public void Remove(object value) {
  object syncRoot = SyncRoot ;
  
  Monitor.Enter(syncRoot);
  try {    
	List.Remove(value);
  }finally { 
    Monitor.Exit(syncRoot); 
  }
}
 
/// <summary>
/// Supprime l'élément à la position spécifiée.
/// La méthode peut renvoyer une exception de type <see cref="ITCDisposeException">ITCDisposeException</see> si l'élément se dispose lorsqu'il est supprimé. 
/// </summary>
/// <param name="index">L'index en base zero de l'élément à supprimer.</param>
/// <exception cref="ITCDisposeException">
/// Peut génerer une <see cref="ITCDisposeException"/> quand l'élément se dispose à la suppression.
/// </exception>
public void RemoveAt(int index){ 
  object syncRoot = SyncRoot ;
  
  Monitor.Enter(syncRoot);
  try {    
	List.RemoveAt(index);
  }finally { 
    Monitor.Exit(syncRoot); 
  }
}  

/// <summary>
/// Accède l'élément à la position spécifiée.
/// </summary>
public object this[int index] {
  get { lock (SyncRoot) { return List[index]; } }
  set {
    object syncRoot = SyncRoot ;
    
    Monitor.Enter(syncRoot);
    try {    
	  List[index] = value;
    }finally { 
      Monitor.Exit(syncRoot);
    }
  }
  
} // [Object]
#endregion // Methods

#region Default implementation ...

public bool IsFixedSize { get { return List.IsFixedSize ; } }

public bool IsReadOnly { get { return List.IsReadOnly; } }

#endregion // Default implementation ...
}

[Serializable]
internal class ITCSyncITCList : ITCSyncList, IITCList
{
#region Properties

  /// <summary>
  /// Obtient la list interne.
  /// </summary>
  protected internal IITCList ITCList { get { return (IITCList) Collection ;} }
#endregion // Properties


#region Constructors
  /// <summary>
  /// The IITCList cast is also deferred to first use.
  /// </summary>
  internal ITCSyncITCList(ICollection collection) : base(collection) { }
#endregion // Constructors

#region IITCList Members

  public void Clear(bool disposeAll) {
    object syncRoot = SyncRoot ;
	
    Monitor.Enter(syncRoot);
	try {
	  ITCList.Clear(disposeAll);
	} finally {
	  Monitor.Exit(syncRoot);
	}
  }

  public object[] Extract() {
    object syncRoot = SyncRoot ;
	
    Monitor.Enter(syncRoot);
	try {
	  return ITCList.Extract();
	} finally {
	  Monitor.Exit(syncRoot);
	}
  }

  public object Extract(int index) {
    object syncRoot = SyncRoot ;
	
    Monitor.Enter(syncRoot);
	try {
	  return ITCList.Extract(index);
	} finally {
	  Monitor.Exit(syncRoot);
	}
  }

  public bool Extract(object item) {
    object syncRoot = SyncRoot ;
	
    Monitor.Enter(syncRoot);
	try {
	  return ITCList.Extract(item);
	} finally {
	  Monitor.Exit(syncRoot);
	}
  }

  /// <summary>
  /// Read without the lock.
  /// </summary>
  public bool IsEmpty { get { return ITCList.IsEmpty; } }

  public int LastIndex { get { return ITCList.LastIndex; } }

  public object[] ToArray() {
    object syncRoot = SyncRoot ;
	
    Monitor.Enter(syncRoot);
	try {
	  return ITCList.ToArray();
	} finally {
	  Monitor.Exit(syncRoot);
	}
  }
#endregion // IITCList Members
}

/// <summary>
/// Classe utilitaire concernant les collections synchronisés.
/// </summary>
public static class ITCSyncListHelper {

  static ITCSyncListHelper() {
  }

  /// <summary>
  /// Obtient une collection synchronisée (thread-safe).
  /// </summary>
  /// <param name="collection">
  /// La collection à sycnroniser.
  /// </param>
  /// <returns>
  /// Une collection synchronisée (thread-safe).
  /// </returns>
  /// <exception cref="ITCArgumentException"> lance une exception quand la collection a synchronisé est undefined. </exception>
  public static ICollection SyncCollection(ICollection collection) {
    return new ITCSyncCollection(collection);
  }

  /// <summary>
  /// Obtient une liste synchronisée (thread-safe).
  /// </summary>
  /// <param name="list">
  /// La liste a synchronisée.
  /// </param>
  /// <returns>
  /// Une liste synchronisée (thread-safe).
  /// </returns>
  /// <exception cref="ITCArgumentException"> lance une exception quand la liste a synchronisé est undefined. </exception>
  public static IList SyncList(IList list) {
    // A null list is rejected by the base constructor with ITCArgNullException.
    return new ITCSyncList(list);
  }

  /// <summary>
  /// Obtient une liste synchronisée (thread-safe).
  /// </summary>
  /// <param name="list">
  /// La liste a synchronisée.
  /// </param>
  /// <returns>
  /// Une liste synchronisée (thread-safe).
  /// </returns>
  /// <exception cref="ITCArgumentException"> lance une exception quand la liste a synchronisé est undefined. </exception>
  public static IITCList SyncITCList(IITCList list) {
    return new ITCSyncITCList(list);
  }

    /// <summary>
    /// Obtient une collection synchronisée (thread-safe).
    /// </summary>
    /// <param name="syncRoot">
    /// Items item for collection synchronized object root. 
    /// </param>
    /// <param name="collection">
    /// La collection à sycnroniser.
    /// </param>
    /// <returns>
    /// Une collection synchronisée (thread-safe).
    /// </returns>
    /// <exception cref="ITCArgumentException"> lance une exception quand la collection a synchronisé est undefined. </exception>
    public static ICollection<T> SyncCollection<T>(object syncRoot, ICollection<T> collection) {
      return new ITCGeneric.ITCSyncCollection<T>(syncRoot, collection);
    }

    /// <summary>
    /// Obtient une collection synchronisée (thread-safe).
    /// </summary>
    /// <param name="collection">
    /// La collection à sycnroniser.
    /// </param>
    /// <returns>
    /// Une collection synchronisée (thread-safe).
    /// </returns>
    /// <exception cref="ITCArgumentException"> lance une exception quand la collection a synchronisé est undefined. </exception>
    public static ICollection<T> SyncCollection<T>(ICollection<T> collection)
    {
      return new ITCGeneric.ITCSyncCollection<T>(collection);
    }

    /// <summary>
    /// Obtient une liste synchronisée (thread-safe).
    /// </summary>
    /// <param name="list">
    /// La liste a synchronisée.
    /// </param>
    /// <returns>
    /// Une liste synchronisée (thread-safe).
    /// </returns>
    /// <exception cref="ITCArgumentException"> lance une exception quand la liste a synchronisé est undefined. </exception>
    public static IList<T> SyncList<T>(IList<T> list)
    {
      return new ITCGeneric.ITCSyncList<T>(list);
    }

    /// <summary>
    /// Obtient une liste synchronisée (thread-safe).
    /// </summary>
    /// <param name="syncRoot">
    /// Items item for list synchronized object root. 
    /// </param>
    /// <param name="list">
    /// La liste a synchronisée.
    /// </param>
    /// <returns>
    /// Une liste synchronisée (thread-safe).
    /// </returns>
    /// <exception cref="ITCArgumentException"> lance une exception quand la liste a synchronisé est undefined. </exception>
    public static IList<T> SyncList<T>(object syncRoot, IList<T> list) {
      return new ITCGeneric.ITCSyncList<T>(syncRoot, list);
    }

    /// <summary>
    /// Obtient une liste synchronisée (thread-safe).
    /// </summary>
    /// <param name="syncRoot">
    /// Items item for ITCGeneric.ITCList synchronized object root. 
    /// </param>
    /// <param name="list">
    /// La liste a synchronisée.
    /// </param>
    /// <returns>
    /// Une liste synchronisée (thread-safe).
    /// </returns>
    /// <exception cref="ITCArgumentException"> lance une exception quand la liste a synchronisé est undefined. </exception>
    public static IxdeNia.Sys.ITCCollection.ITCGeneric.IITCList<T> SyncITCList<T>(object syncRoot, IxdeNia.Sys.ITCCollection.ITCGeneric.IITCList<T> list) where T : IDisposable {
      return new ITCGeneric.ITCSyncITCList<T>(syncRoot, list);
    }

    /// <summary>
    /// Obtient une liste synchronisée (thread-safe).
    /// </summary>
    /// <param name="list">
    /// La liste a synchronisée.
    /// </param>
    /// <returns>
    /// Une liste synchronisée (thread-safe).
    /// </returns>
    /// <exception cref="ITCArgumentException"> lance une exception quand la liste a synchronisé est undefined. </exception>
    public static IxdeNia.Sys.ITCCollection.ITCGeneric.IITCList<T> SyncITCList<T>(IxdeNia.Sys.ITCCollection.ITCGeneric.IITCList<T> list) where T : IDisposable {
      return new ITCGeneric.ITCSyncITCList<T>(list);
    }
}

} // Namespace
