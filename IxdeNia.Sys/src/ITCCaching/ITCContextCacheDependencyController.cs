/*
 * Keeps a registry of context cache dependencies in a synchronized Hashtable keyed by each
 * dependency's Id and built with StringComparerCached.InsensitiveStringComparerInvariantCulture.
 * Add, Remove and the string indexer read and write that table, and SyncRoot exposes the table's
 * own lock. The cache-facing Add(string, string, object) and both GetKeyCache overloads throw
 * NotSupportedException on every call. The class has one fixed Guid, held in identif and passed to
 * the base at construction.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.Interfaces;
using System.Collections;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.ITCCaching
{
	[Serializable]
    [System.Runtime.InteropServices.Guid("7F340FE0-079A-4BAB-95FA-6046E75F8854")]
	public class ITCContextCacheDependencyController:
		AbstractIdGuid<IITCContextCacheDependencyController>,
		IITCContextCacheDependencyController
	{
		/// <summary>
		/// Set once in the static constructor to the same value as the Guid attribute on the class.
		/// </summary>
		private static readonly Guid identif;
        public static Guid Identif { get { return ITCContextCacheDependencyController.identif; } }
        static ITCContextCacheDependencyController()
		{
			identif = new Guid("{7F340FE0-079A-4BAB-95FA-6046E75F8854}");
		}

		#region ItemRemoveCallback

		private void ItemRemoveCallback(string key,object value, ITCCacheItemRemovedReason reason)
		{
		}

		#endregion

		#region Champs

		private  String name = "ContextCacheDependencyControler";
        private Hashtable _CCDCollection;

		#endregion

        protected ITCContextCacheDependencyController() : base(identif)
		{
            // Hashtable.Synchronized makes single reads and writes thread-safe, but code that
            // enumerates the table still has to lock SyncRoot.
            _CCDCollection = Hashtable.Synchronized(new Hashtable(StringComparerCached.InsensitiveStringComparerInvariantCulture));
		}

		#region Properties

		public String Name
		{
            get { return name; }
		}

		#endregion Properties

		#region Méthodes

		public void Add(IITCContextCacheDependency contextCacheDependency)
		{
            // Hashtable.Add throws ArgumentException when an entry with an equal Id under the
            // comparer already exists, and ArgumentNullException for a null Id.
            _CCDCollection.Add(contextCacheDependency.Id, contextCacheDependency);
		}

		public void Remove(IITCContextCacheDependency contextCacheDependency)
		{
            // Removing an Id that is not in the table does nothing.
            _CCDCollection.Remove(contextCacheDependency.Id);
		}

        public IITCContextCacheDependency this[String name]
        {
            // Looks up by Id, since Add keys entries by Id, and returns null when no entry has
            // that name.
            get { return (IITCContextCacheDependency)_CCDCollection[name]; }
        }

		#endregion
 
		#region IITCContextCacheDependencyController Membres

		public object Add(string contextName, string key, object value)
		{
			throw new NotSupportedException();
		}

		public string[] GetKeyCache(IITCContextCacheDependency context)
		{
			throw new NotSupportedException();
		}

		public string[] GetKeyCache(string contextName)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region IITCManager Membres

        public virtual Interfaces.ReferenceInstanceClassType ReferenceType
        {
            get { return ReferenceInstanceClassType.Copy; }
        }

        public virtual Boolean IsReusable
        {
            get { return true; }
        }

		#endregion

        #region IITCSyncClasse Membres

        public Object SyncRoot
        {
            // Returns the wrapped table's lock, which callers use to guard enumeration.
            get { return this._CCDCollection.SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return this._CCDCollection.IsSynchronized; }
        }

        #endregion

    }
}
