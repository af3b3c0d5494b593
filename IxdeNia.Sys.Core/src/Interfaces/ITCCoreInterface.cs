#region Using directives

using System;
using Runtime = System.Runtime;

using IxdeNia.Sys.ITCCollection.ITCGeneric;

#endregion Using directives

namespace IxdeNia.Sys.Interfaces {

	#region Enumerations

	/// <summary>
	/// Says how an instance is held: static, by an owner, or not kept.
	/// </summary>
	[Serializable]
	public enum ReferenceInstanceClassType {
		/// <summary>
		/// Zero is the default value of this enum.
		/// </summary>
		Static = 0,
		/// <summary>
		/// Owned instances are tied to the object in IITCClassInstance.Owner.
		/// </summary>
		Owner = 1,
		/// <summary>
		/// No reference is kept.
		/// </summary>
		None = 2,
		/// <summary>
		/// Held by reference, whatever Owner holds.
		/// </summary>
		Reference = 3,
		/// <summary>
		/// Each caller receives its own copy.
		/// </summary>
		Copy = 4,
		/// <summary>
		/// Created for one call only.
		/// </summary>
		SingleCall = 5,
		/// <summary>
		/// Held by the system, with no owner: same rules as None.
		/// </summary>
		System = None,
		/// <summary>
		/// Chosen by the factory.
		/// </summary>
		Auto = 7,
		/// <summary>
		/// One instance per class.
		/// </summary>
		ByClasse = 8,
		/// <summary>
		/// One instance per owning object.
		/// </summary>
		ByObject = 9,
		/// <summary>
		/// Built through a constructor that takes parameters.
		/// </summary>
		ConstructeurAvecParametre = 10,
		/// <summary>
		/// Created on demand.
		/// </summary>
		Dynamic = 11,
		/// <summary>
		/// A plain instance.
		/// </summary>
		Instance = 12,
		/// <summary>
		/// A new instance on every request.
		/// </summary>
		NewInstance = 13,
		/// <summary>
		/// Referenced by its owner.
		/// </summary>
		OwnerReference = 14,
		/// <summary>
		/// Kept in the instance cache.
		/// </summary>
		ReferenceInstanceClassCache = 15,
		/// <summary>
		/// One shared instance.
		/// </summary>
		SingleInstance = 16,
		/// <summary>
		/// Unique in the process.
		/// </summary>
		Unique = 17,
		/// <summary>
		/// Free: not tied to an owner.
		/// </summary>
		rFree = 18,
		/// <summary>
		/// Scoped: tied to its owner.
		/// </summary>
		rScop = 19,
		/// <summary>
		/// Singleton.
		/// </summary>
		rSingleton = 20
	}

	#endregion Enumerations

	/// <summary>
	/// Root marker for framework objects; every one of them is disposable.
	/// </summary>
	public interface IITCBaseObject : IDisposable {
	}

	/// <summary>
	/// Mirrors MarshalByRefObject so remoted objects can expose their lease.
	/// </summary>
	public interface IITCBaseMarshalByRefObject : IITCBaseObject {
		
		#region Methodes

		/// <summary>
		/// Returns the remoting lifetime lease object.
		/// </summary>
		object GetLifetimeService();

		#endregion
	}

	/// <summary>
	/// Interface de base pour implementer differentes interfaces
	/// à des fins diverses.
	/// </summary>
	public interface IITCDisposable : IDisposable {

		#region Events
		/// <summary>
		/// Raised once the object has been disposed.
		/// </summary>
		event EventHandler Disposed;
		#endregion
	}

	/// <summary>
	/// Redeclares Equals and GetHashCode so they are part of the contract; both must agree for
	/// equal objects.
	/// </summary>
	public interface IITCEquatable {

		#region Methodes

		/// <summary>
		/// Equal objects must return the same hash code below.
		/// </summary>
		bool Equals(object other);
		/// <summary>
		/// Must stay stable while the object is held in a hashed collection.
		/// </summary>
		int GetHashCode();

		#endregion
	}

    /// <summary>
    /// Instance created by another object that is exposed as Owner.
    /// </summary>
    public interface IITCClassInstance : IITCInstance {

        #region Proprietes

		/// <summary>
		/// Obtient l’objet instanciant cette ClassInstance.
		/// </summary>
		object Owner { get; }

        #endregion
    }

	/// <summary>
	/// Base contract for framework objects, carrying disposal state.
	/// </summary>
	public interface IITCObject : IITCDisposable, IITCBaseObject {

		#region Proprietes
		/// <summary>
		/// True while disposal is in progress, so members can refuse work during teardown.
		/// </summary>
		bool ITCDisposing { get; }
		/// <summary>
		/// Records how the object was destroyed: none, by the GC, or by an explicit Dispose.
		/// </summary>
		ITCDestroyType DestroyType { get; }
		#endregion
		
		#region Events
		/// <summary>
		/// Raised only for explicit Dispose calls, not for finalization.
		/// </summary>
		event EventHandler ExpliciteDisposed;
		#endregion
	}

	/// <summary>
	/// Same pattern as ICollection.SyncRoot; lock on SyncRoot when IsSynchronized is false.
	/// </summary>
	public interface IITCSyncClasse {
		#region Proprietes
		/// <summary>
		/// Object to lock on for thread-safe access.
		/// </summary>
		object SyncRoot { get; }
		/// <summary>
		/// True when access is already thread-safe without locking.
		/// </summary>
		bool IsSynchronized { get; }
		#endregion

	}

	/// <summary>
	/// Adds how the instance is referenced and whether it can be handed out again.
	/// </summary>
	public interface IITCInstance : IITCObject {

		#region Propriétées

		/// <summary>
		/// See ReferenceInstanceClassType.
		/// </summary>
		ReferenceInstanceClassType ReferenceType { get; }
		/// <summary>
		/// True when the same instance may be returned to several requesters.
		/// </summary>
		bool IsReusable { get; }

		#endregion
	}

	/// <summary>
	/// Lock held on behalf of an owner; UnLock takes the same owner and instance as Lock.
	/// </summary>
	public interface IITCLockInstance : IITCSyncClasse {

		#region Proprietes

		/// <summary>
		/// True between Lock and the matching UnLock.
		/// </summary>
		bool IsLock { get; }

		#endregion

		/// <summary>
		/// The same owner and instance must be passed back to UnLock.
		/// </summary>
		void Lock(IITCDisposable owner, IITCObject instance);
		/// <summary>
		/// Releases a lock taken by Lock with the same owner and instance.
		/// </summary>
		void UnLock(IITCDisposable owner, IITCObject instance);
	}

	/// <summary>
	/// Interface pour permettre de spécifier dans l’objet retourné une
	/// valeur particulière.
	/// </summary>
	public interface IITCReturnValue {
		
		#region Propriétées

		/// <summary>
		/// Obtient la valeur retourné par un appel méthode.
		/// </summary>
		object ReturnValue { get; }

		#endregion
	}

	/// <summary>
	/// Pour remplacer l’interface System.ICloneable avec un type de retour
	/// spécifique.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public interface IITCloneable<T> : ICloneable {
		
		#region Methodes

		/// <summary>
		/// Typed counterpart of ICloneable.Clone, so no cast is needed.
		/// </summary>
		T Copy();

		#endregion

	}

	/// <summary>
	/// Tells a dispatcher how handlers may be invoked.
	/// </summary>
	public interface IITCEventHandler {
		#region Proprietes
		/// <summary>
		/// True when the handler lives in another AppDomain, so arguments cross a boundary and must
		/// be serializable.
		/// </summary>
		bool IsCrossAppDomain { get; }
		/// <summary>
		/// True when the handler runs asynchronously, so the raiser does not wait for it.
		/// </summary>
		bool IsAsyncOperation { get; }
		#endregion

	}

	/// <summary>
	/// Lets the caller supply the serializer used for context data.
	/// </summary>
	public interface IITCContextFormatter {
		#region Methodes
		/// <summary>
		/// The formatter replaces the serializer used for context data.
		/// </summary>
		void SetContextFormatter(Runtime.Serialization.IFormatter formatter);
		#endregion
	}

	/// <summary>
	/// Interface pour les erreurs de definition
	/// </summary>
	public interface IITCDefinitionError {

		#region Propriétées
		
		/// <summary>
		/// Exception interne
		/// </summary>
		Exception InnerException { get; }

		/// <summary>
		/// Exception
		/// </summary>
		Exception Error { get; }

		/// <summary>
		/// Code d’erreur
		/// </summary>
		int Code { get; }

		/// <summary>
		/// Détail de l’erreur
		/// </summary>
		string DetailException { get; }

		/// <summary>
		/// Message d’erreur
		/// </summary>
		string ErrorMessage { get; }

		#endregion

	}
}	// IxdeNia.Sys.Interfaces
