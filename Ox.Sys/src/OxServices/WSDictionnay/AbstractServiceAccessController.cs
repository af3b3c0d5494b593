using System;
using System.Text.RegularExpressions;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
	public abstract class AbstractServiceAccessController : OxObject, IOxServiceAccessController
	{
		/// <summary>
		/// Matches "[group:digits]" in a security key, spaces allowed around each part, e.g. "[ 12
		/// : 345 ]" for group 12. The digit run may be empty, so "[12:]" also matches.
		/// </summary>
		private const string pattern = @"(\[)([ ]*)({0})([ ]*)(:)([ ]*)([0-9]*([ ]*))(\])";

		private IOxWSDictonary wsDitionary;
		/// <summary>
		/// Hashtable.Synchronized wrapper from NewCached, holding key -&gt; IOxWSMethodInfos.
		/// SyncRoot and IsSynchronized below expose this table.
		/// </summary>
		private System.Collections.Hashtable cached;
		private bool freeHashtable;
		private delegate bool AuthorizedHandler(IOxWSMethodInfos wsMethod, IWSIdentity identity);
		private AuthorizedHandler _AuthorizedMethod;
		private bool freeAccessCached;
		/// <summary>
		/// One compiled regex per service, built once in the constructor. Services added to the
		/// dictionary afterwards have no entry here.
		/// </summary>
		private System.Collections.Generic.Dictionary<IOxWSInfos, Regex> regexAccess;
		private object syncRoot = new object();

		#region IOxServiceAccessController Membres

		public IOxWSDictonary WSDitionary
		{
			get { return wsDitionary; }
		}

		public object SyncRoot
		{
			get { return cached.SyncRoot; }
		}

		public bool IsSynchronized
		{
			get { return cached.IsSynchronized; }
		}
		
		//
		// Résumé :
		//     Ajoute une permission d'accès pour utilisateur aux méthode d'un service
		//
		// Paramètres :
		//   identity:
		// identifiant de l'utilisateur.
		//
		//   value:
		// informations sur le service et ses méthode.
		//
		//   key:
		// clé unique
		public void AddWSMethodInfos(IWSIdentity identity, IOxWSMethodInfos wsMethod, object key)
		{
			AddWSMethodInfosByKey(identity, wsMethod, key);
		}

		//
		// Résumé :
		//     Supprime l'accèes pour utilisateur aux méthodes d'un service
		//
		// Paramètres :
		//   identity:
		// identifiant de l'utilisateur.
		//
		//   key:
		// clé unique
		public void RemoveWSMethodInfos(IWSIdentity identity, object key)
		{
			RemoveKey(identity, key);
		}

		//
		// Résumé :
		//     Obtient permission d'accès pour utilisateur aux méthodes d'un service
		//
		// Paramètres :
		//   identity:
		// identifiant de l'utilisateur.
		//
		//   key:
		// clé unique
		//
		// Retourne :
		//     Retourne les informations sur le service et ses méthodes
		public IOxWSMethodInfos GetWSMethodInfos(IWSIdentity identity, object key)
		{
			return GetWSMethodInfosByKey(identity, key);
		}

		//
		// Résumé :
		//     Verifie si pour utilisateur il existe des permission d'accès aux méthodes d'un service
		//
		// Paramètres :
		//   identity:
		// identifiant de l'utilisateur.
		//
		//   key:
		// clé unique
		//
		// Retourne :
		//     Retourne true si le la clé est présente dans la liste des accèes
		public bool ContainsWSMethodInfos(IWSIdentity identity, object key)
		{
			return ContainsWSMethodInfosByKey(identity, key);
		}

		// Résumé :
		//     Verifie que l'identité est autorisé à accèder à méthode.
		//
		// Paramètres :
		//   method:
		//     Méthode à analyser.
		//
		//   identity:
		//     Identité d'appelant
		public bool Authorized(IOxWSMethodInfos wsMethod, IWSIdentity identity)
		{
			// An admin or a "[*]" key bypasses every per-method check and the authorization cache.
			if (AllAccess(identity))
			{
				return true;
			}
			return InnerAuthorizedMethod(wsMethod, identity);
		}

		public bool Authorized(IOxWSInfos wsInfo, IWSIdentity identity)
		{
			if (!wsInfo.AllAccess)
			{
				if (!STRUtils.IsNullOrEmpty(identity.SecurityKey))
				{
					// A non-empty key is tested only against the service's group regex. IsAdmin is
					// not consulted on this path.
					return regexAccess[wsInfo].IsMatch(identity.SecurityKey);
				}
				// With an empty key, only admin status can open a restricted service.
				return identity.IsAdmin;
			}
			return true;
		}

		#endregion

		protected bool InnerAuthorizedMethod(IOxWSMethodInfos wsMethod, IWSIdentity identity)
		{
			return _AuthorizedMethod(wsMethod, identity);
		}

		#region SubClassResponsabilities

		public abstract IOxCachedAuthorization CachedAuthorization { get; }
		public abstract bool AccessCacheActive { get; }

		public abstract IOxWSMethodInfos FindWSMethodInfos(IWSIdentity identity, object callContext);

		//
		// Résumé :
		//     Verifie que l'identité est autorisé à accèder à méthode.
		//
		// Paramètres :
		//   identity:
		//     Identité d'appelant
		//
		//   callContext:
		//     le context d'appel = Méthode | IOxWSMethodInfos | IOxIdMethodInfo | Type
		//     - Méthode : analyse le context a partir de methode Autorized
		//     - IOxWSMethodInfos : analyse du context est dans IOxWSMethodInfos
		//     - IOxIdMethodInfo : analyse du context dans identifier de l'identity
		//     - Type : analyse du context dans type identifier de l'identity
		//
		// Retourne :
		//     Retourne true en cas l'IWSIdentity est autorisé
		public abstract bool Authorized(IWSIdentity identity, object callContext);
		public abstract object GetKey(IWSIdentity identity, object callContext);

		#endregion

		#region _protected Méthodes_

		private bool AuthorizedWithOutCached(IOxWSMethodInfos wsMethod, IWSIdentity identity)
		{
			return CheckAccessRigths(wsMethod, identity);
		}

		/// <summary>
		/// Caches denials as well as grants, so a key change is not seen until CachedAuthorization
		/// forgets the entry.
		/// </summary>
		private bool AuthorizedCached(IOxWSMethodInfos wsMethod, IWSIdentity identity)
		{
			if (!CachedAuthorization.Contains(wsMethod, identity))
			{
				bool ret = CheckAccessRigths(wsMethod, identity);
				CachedAuthorization.AddAccess(wsMethod, identity, ret);
				return ret;
			}
			return CachedAuthorization.GetAccess(wsMethod, identity);
		}

		protected virtual bool AllAccess(IWSIdentity identity)
		{
			// IsAdmin is checked first. A "[*]" anywhere in the key grants full access.
			return identity.IsAdmin || (!STRUtils.IsNullOrEmpty(identity.SecurityKey) && STRUtils.Contains(identity.SecurityKey, "[*]"));
		}
		#endregion

		protected virtual System.Collections.Hashtable NewCached()
		{
			return System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		}

		#region _Db manage_

		/// <summary>
		/// AccessCacheActive is an abstract property read during base construction, so an override
		/// must not depend on fields the subclass sets in its own constructor.
		/// </summary>
		protected AbstractServiceAccessController(IOxWSDictonary wsDitionary, bool freeHashtable, bool freeAccessCached)
		{
			cached = NewCached();
			this.wsDitionary = wsDitionary;
			this.freeHashtable = freeHashtable;
			this.freeAccessCached = freeAccessCached;
			if (AccessCacheActive)
			{
				this._AuthorizedMethod = AuthorizedCached;
			}
			else
			{
				this._AuthorizedMethod = AuthorizedWithOutCached;
			}
			IOxWSInfos[] wssInfos = wsDitionary.WSInfos;
			regexAccess = new System.Collections.Generic.Dictionary<IOxWSInfos, Regex>(wssInfos.Length);
			// WSInfos is a fresh copy on each call. A service listed twice would make Add throw.
			foreach (IOxWSInfos wsInfos in wsDitionary.WSInfos)
			{
				regexAccess.Add(wsInfos, NewRegex(wsInfos));
			}
		}

		protected override void ExpliciteDispose()
		{
			try
			{
				// Frees the dictionary passed in, so the controller owns it after construction.
				ClassUtils.FreeAndNull(ref wsDitionary);
				if (freeHashtable)
				{
					// When freeHashtable is set, the keys are disposed, not the method infos
					// stored as values.
					CollectionUtils.DisposeAll(cached.Keys);
				}
				cached = null;
				if (freeAccessCached)
				{
					ClassUtils.FreeObject(CachedAuthorization);
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		protected virtual void AddWSMethodInfosByKey(IWSIdentity identity, IOxWSMethodInfos wsMethod, object key)
		{
			cached[key] = wsMethod;
		}

		protected virtual void RemoveKey(IWSIdentity identity, object key)
		{
			cached.Remove(key);
		}

		protected virtual IOxWSMethodInfos GetWSMethodInfosByKey(IWSIdentity identity, object key)
		{
			// The indexer returns null for a missing key, so the result is null rather than an
			// exception.
			return (IOxWSMethodInfos)cached[key];
		}

		protected virtual bool ContainsWSMethodInfosByKey(IWSIdentity identity, object key)
		{
			return cached.ContainsKey(key);
		}

		protected virtual void ClearCache()
		{
			cached.Clear();
		}

		private Regex NewRegex(IOxWSInfos wsIfos)
		{
			// The group id is inserted into the pattern unescaped. The repeated Compiled flag has
			// no extra effect.
			return new Regex(STRUtils.Format(pattern, new Object[] { wsIfos.OxGroupeId.ToString() }), RegexOptions.None | RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.Compiled);
		}

		protected virtual bool CheckAccessRigths(IOxWSMethodInfos wsMethod, IWSIdentity identity)
		{
			// Order matters: AllAccess wins even for non-public methods, and non-public methods
			// are denied before any key check.
			if (wsMethod.AllAccess) return true;
			if (!wsMethod.Public) return false;
			if (!Authorized(wsMethod.WebServiceInfos, identity)) return false;
			// Authorized above can pass with a null key for an admin, so this check still denies
			// admins who hold no key.
			if (identity.SecurityKey == null) return false;
			if (!wsMethod.MultiOxId)
			{
				// A plain substring test: the key must contain the method's OxIdentifier text.
				return STRUtils.Contains(identity.SecurityKey, wsMethod.OxIdentifier);
			}
			else
			{
				// Every identifier must be present. An empty array grants access.
				foreach (string identifier in wsMethod.OxIdentifierArray)
				{
					if (!STRUtils.Contains(identity.SecurityKey, identifier))
						return false;
				}
				return true;
			}
		}

		#endregion

	}
	#region NotAssemblyContractException

	[Serializable]
	public class NotAssemblyContractException : WSDictionayException
	{
		public NotAssemblyContractException() { }
		public NotAssemblyContractException(string message) : base(message) { }
		public NotAssemblyContractException(string message, Exception inner) : base(message, inner) { }
		protected NotAssemblyContractException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}

	#endregion
	#region WSDictionayException
	[Serializable]
	public class WSDictionayException : Sys.ModelException.OxTechnicalException
	{
		public WSDictionayException() { }
		public WSDictionayException(string message) : base(message) { }
		public WSDictionayException(string message, Exception inner) : base(message, inner) { }
		protected WSDictionayException(
		  System.Runtime.Serialization.SerializationInfo info,
		  System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
	#endregion 
}
