using System;
using System.Collections;
using System.Security.AccessControl;
using System.Security.Principal;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCSecurity {
  /// <summary>
  /// ContextSecurityLockAppDomain
  /// </summary>
  [Serializable]
  public abstract class ContextSecurityLockAppDomain : ITCObject, IITCClassInstance {
    #region Private const
    /// <summary>
    /// Identifiant de la class par défaut
    /// </summary>
    private const string cst_DefaultGUid = "25BF6FD4-4728-4513-8A4F-60709295A34D";
    #endregion

    #region Private variables
    /// <summary>
    /// Handle unique de l'objet (un seul accès en même temps)
    /// </summary>
    private MutexSecurity security;
    #endregion

    #region Private static
    /// <summary>
    /// Liste des types de class de sécurité
    /// </summary>
    private static Hashtable _ContextSecurityTypes = init();
    /// <summary>
    /// Méthode pour initialiser la variable statique
    /// </summary>
    /// <returns></returns>
    private static Hashtable init() {
      // The table is keyed by the Guid attribute of each nested class; a class without that
      // attribute would be keyed by Guid.Empty, which Contains and NewContextSecurity reject, so
      // every new security class needs its own Guid attribute before it is added here.
      return Hashtable.Synchronized(new Hashtable() { { StandardAttributeUtils.GetGuid<Type>(typeof(SessionContextSecurity), Guid.Empty), typeof(SessionContextSecurity) }, 
                                                      { StandardAttributeUtils.GetGuid<Type>(typeof(AllSessionContextSecurity), Guid.Empty), typeof(AllSessionContextSecurity) }, 
                                                      { StandardAttributeUtils.GetGuid<Type>(typeof(DefaultContextSecurity), Guid.Empty), typeof(DefaultContextSecurity) }, 
                                                      { StandardAttributeUtils.GetGuid<Type>(typeof(SafeContextSecurity), Guid.Empty), typeof(SafeContextSecurity) } });
    }
    #endregion

    #region Abstracts methods
    /// <summary>
    /// Construit l'identifiant de l'objet à créer
    /// </summary>
    /// <param name="name">Nom de l'objet à créer</param>
    /// <returns>Nom complet de l'objet système</returns>
    public abstract string BuildId(string name);
    /// <summary>
    /// Propritété qui retourne le propriétaire de l'objet système (Utilisation de la fonction dans une classe)
    /// </summary>
    /// <returns>Propriétaire de l'objet système</returns>
    public abstract object Owner { get; }
    /// <summary>
    /// Type de tructure de sécurité
    /// </summary>
    public abstract ReferenceInstanceClassType ReferenceType { get; }
    /// <summary>
    /// objet réutilisable
    /// </summary>
    public abstract bool IsReusable { get; }
    #endregion

    #region Public properties
    /// <summary>
    /// Identifiant de la class de sécurité par défaut
    /// </summary>
    public static Guid ContextSecurity { get { return new Guid(cst_DefaultGUid); } }
    /// <summary>
    /// Type de la class de sécurité par défaut
    /// </summary>
    public static Type ContextSecurityType { get { return _ContextSecurityTypes[ContextSecurity] as Type; } }
    /// <summary>
    /// Liste de tous les types de class de sécurité
    /// </summary>
    public static Type[] ContextSecurityTypes {
      get {
        // Values is read under SyncRoot because enumerating a synchronized Hashtable is not itself
        // guarded by the wrapper.
        lock (_ContextSecurityTypes.SyncRoot) {
          return _ContextSecurityTypes.Values.CopyToArray<Type>();
        }
      }
    }
    /// <summary>
    /// Returns the same default identifier as ContextSecurity; both properties must stay equal to
    /// cst_DefaultGUid.
    /// </summary>
    public static Guid ContextSercurity { get { return new Guid(cst_DefaultGUid); } }
    #endregion

    #region Public static
    /// <summary>
    /// Vérifier si l'identifiant est disponible
    /// </summary>
    /// <param name="guid">Identifiant à tester</param>
    /// <returns>True si l'identifiant existe sinon false</returns>
    public static bool Contains(Guid guid) {
      // An empty Guid is refused rather than looked up, since every registered class is expected
      // to carry a non-empty identifier.
      if (guid == Guid.Empty) {
        throw new ITCArgumentException("guid is empty!");
      }
      return _ContextSecurityTypes.Contains(guid);
    }
    /// <summary>
    /// Crée une nouvelle instance d'un objet SessionContextSecurity
    /// </summary>
    /// <returns>Nouvelle instance d'un objet ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewSessionContextSecurity() {
      return new SessionContextSecurity();
    }
    /// <summary>
    /// Crée une nouvelle instance d'un objet AllSessionContextSecurity
    /// </summary>
    /// <returns>Nouvelle instance d'un objet ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewAllSessionContextSecurity() {
      return new AllSessionContextSecurity();
    }
    /// <summary>
    /// Crée une nouvelle instance d'un objet DefaultContextSecurity
    /// </summary>
    /// <returns>Nouvelle instance d'un objet ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewDefaultContextSecurity() {
      return new DefaultContextSecurity();
    }
    /// <summary>
    /// Crée une nouvelle instance d'un objet SafeContextSecurity
    /// </summary>
    /// <returns>Nouvelle instance d'un objet ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewSafeContextSecurity() {
      return new SafeContextSecurity();
    }
    /// <summary>
    /// Vérifier si l'identifiant est disponible
    /// </summary>
    /// <param name="guid">Identifiant à tester</param>
    /// <returns>True si l'identifiant existe sinon false</returns>
    public static bool Contains(string guid) {
      // A null or blank string is refused before parsing; a malformed string makes the Guid
      // constructor throw, which is then wrapped in LockAppDomainException with the text as
      // message.
      if (guid.IsNullOrWhiteSpace() == true) {
        throw new ITCArgumentException("guid not defined!");
      }
      try {
        return Contains(new Guid(guid));
      }
      catch (Exception exp) {
        throw new LockAppDomainException(guid, exp);
      }
    }
    /// <summary>
    /// Vérifier si le type est disponible
    /// </summary>
    /// <param name="typeOfLockType">Type à rechercher</param>
    /// <returns>true si le type existe sinon false</returns>
    public static bool Contains(Type typeOfLockType) {
      // A null type returns false instead of throwing, unlike the Guid and string overloads.
      if (typeOfLockType == null) {
        return false;
      }
      Guid guid = StandardAttributeUtils.GetGuid<Type>(typeOfLockType, Guid.Empty);
      if (guid == Guid.Empty) {
        throw new InvalidLockTypeException("Guid Not defined : " + typeOfLockType.FullName);
      }
      return Contains(guid);
    }
    /// <summary>
    /// Crée une nouvelle instance d'un type d'objet.
    /// </summary>
    /// <param name="typeOfLockType">Type de l'objet.</param>
    /// <returns>Nouvelle instance de type ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewContextSecurity(Type typeOfLockType) {
      #region Verify params
      if (typeOfLockType == null) {
        throw new ITCArgNullException("typeOfLockType");
      }
      #endregion
      Guid guid = StandardAttributeUtils.GetGuid<Type>(typeOfLockType, Guid.Empty);
      if (guid == Guid.Empty) {
        throw new InvalidLockTypeException("Guid Not defined : " + typeOfLockType.FullName);
      }
      Type t = _ContextSecurityTypes[guid] as Type;
      if (t == null) {
        throw new NotFoundLockAppDomainTypeException(typeOfLockType.FullName);
      }
      // Two classes could share a Guid attribute; this check makes sure the registered class is
      // exactly the one requested and not another class claiming the same identifier.
      if (t != typeOfLockType) {
        throw new TypeMismatchContextSecurityException("GUID " + typeOfLockType.FullName);
      }
      return NewContextSecurity(guid);
    }
    /// <summary>
    /// Crée une nouvelle instance d'une classe d'objet
    /// </summary>
    /// <param name="guid">Identifiant de la classe</param>
    /// <returns>Nouvelle instance d'un objet de type ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewContextSecurity(string guid) {
      if (guid.IsNullOrWhiteSpace() == true) {
        throw new ITCArgumentException("guid not defined!");
      }
      try {
        return NewContextSecurity(new Guid(guid));
      }
      catch (LockAppDomainException exp) {
        throw exp;
      }
      catch (Exception exp) {
        throw new LockAppDomainException(guid, exp);
      }
    }
    /// <summary>
    /// Crée une nouvelle instance d'un objet ContextSecurityLockAppDomain
    /// </summary>
    /// <param name="guid">Identifiant de la classe à créer</param>
    /// <returns>Nouvelle instance d'un objet du type ContextSecurityLockAppDomain</returns>
    public static ContextSecurityLockAppDomain NewContextSecurity(Guid guid) {
      //Verify params
      if (guid == Guid.Empty) {
        throw new ITCArgumentException("guid is empty!");
      }
      //Crée l'instance
      Type t = _ContextSecurityTypes[guid] as Type;
      if (t == null) {
        throw new NotFoundLockAppDomainTypeException(guid.ToString());
      }
      try {
        // Each call builds a new instance, so every lock gets its own MutexSecurity object with
        // its own access rules.
        return (ContextSecurityLockAppDomain)ClassUtils.NewInstance(t, true);
      }
      catch (Exception exp) {
        throw new LockAppDomainException(guid.ToString(), exp);
      }
    }
    #endregion

    #region Private system contexts class
    /// <summary>
    /// Description de ContextSecurityLockAppDomain
    /// </summary>
    abstract class SystemContextSecurityLockAppDomain : ContextSecurityLockAppDomain {
      #region Constructor / Destructor
      /// <summary>
      /// Constructeur
      /// </summary>
      /// <param name="security">Sécurité du contexte</param>
      protected SystemContextSecurityLockAppDomain(MutexSecurity security) : base(security) { }
      /// <summary>
      /// Constructeur
      /// </summary>
      protected SystemContextSecurityLockAppDomain() { }
      #endregion

      #region ContextSecurityLockAppDomain implementation
      /// <summary>
      /// Propritété qui retourne le propriétaire de l'objet système (Utilisation de la fonction dans une classe)
      /// </summary>
      /// <returns>Propriétaire de l'objet système</returns>
      public sealed override object Owner { get { return null; } }
      /// <summary>
      /// Type de tructure de sécurité
      /// </summary>
      public sealed override ReferenceInstanceClassType ReferenceType { get { return ReferenceInstanceClassType.System; } }
      /// <summary>
      /// objet réutilisable
      /// </summary>
      public sealed override bool IsReusable { get { return false; } }
      #endregion
    }
    #endregion

    #region Private context session class
    /// <summary>
    /// Description de ContextSecurityLockAppDomain
    /// </summary>
    [System.Runtime.InteropServices.Guid("F034328C-70A5-4A77-B3D7-A3747271D78A")]
    sealed class SessionContextSecurity : SystemContextSecurityLockAppDomain {
      #region Privates variables
      /// <summary>
      /// user
      /// </summary>
      private string user;
      #endregion

      #region Constructor / Destructor
      /// <summary>
      /// Constructeur
      /// </summary>
      public SessionContextSecurity() {
        user = Environment.UserDomainName + "\\" + Environment.UserName;
        // An Allow rule on Synchronize and Modify lets that account wait on and release the mutex.
        MutexAccessRule mutexAccessRule = new MutexAccessRule(user, MutexRights.Synchronize | MutexRights.Modify, AccessControlType.Allow);
        Security.AddAccessRule(mutexAccessRule);
      }
      #endregion

      #region SystemContextSecurityLockAppDomainImp implementation
      /// <summary>
      /// Construit l'identifiant de l'objet à créer
      /// </summary>
      /// <param name="name">Nom de l'objet à créer</param>
      /// <returns>Nom complet de l'objet système</returns>
      public override string BuildId(string name) {
        if (name.IsNullOrWhiteSpace() == true) {
          throw new ITCArgumentException("name");
        }
        return name;
      }
      #endregion
    }
    #endregion

    #region Privates class
    /// <summary>
    /// Context to all session
    /// </summary>
    [System.Runtime.InteropServices.Guid("25BF6FD4-4728-4513-8A4F-60709295A34D")]
    sealed class AllSessionContextSecurity : SystemContextSecurityLockAppDomain {
      #region Constructor / Destructor
      /// <summary>
      /// Constructeur
      /// </summary>
      public AllSessionContextSecurity() {
        // BuiltinUsersSid covers every ordinary user account on the machine, so the rule applies
        // across sessions rather than to one user.
        MutexAccessRule mutexAccessRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), MutexRights.Synchronize | MutexRights.Modify, AccessControlType.Allow);
        Security.AddAccessRule(mutexAccessRule);
      }
      #endregion

      #region SystemContextSecurityLockAppDomainImp implementation

      public override string BuildId(string name) {
        if (name.IsNullOrWhiteSpace() == true) {
          throw new ITCArgumentException("name");
        }
        // The "Global\" prefix places the name in the machine-wide namespace, so a second session
        // opening the same name finds the same mutex; the other classes return the name unchanged,
        // which keeps it in the caller's session namespace.
        return @"Global\" + name;
      }
      #endregion
    }
    #endregion

    #region Privates class
    [System.Runtime.InteropServices.Guid("6ACB389C-2BCC-4F20-8AC7-EB2E47F16FFC")]
    sealed class DefaultContextSecurity : SystemContextSecurityLockAppDomain {
      #region Constructor / Destructor
      /// <summary>
      /// Constructeur
      /// </summary>
      public DefaultContextSecurity() {

      }
      #endregion

      #region SystemContextSecurityLockAppDomainImp implementation

      public override string BuildId(string name) {
        if (name.IsNullOrWhiteSpace() == true) {
          throw new ITCArgumentException("name");
        }
        return name;
      }
      #endregion
    }
    #endregion

    #region Privates class
    [System.Runtime.InteropServices.Guid("95313663-379F-4BB7-AD1B-3121A8124787")]
    sealed class SafeContextSecurity : SystemContextSecurityLockAppDomain {
      #region Constructor / Destructor
      /// <summary>
      /// Constructeur
      /// </summary>
      public SafeContextSecurity() : base(null) { }
      #endregion

      #region SystemContextSecurityLockAppDomainImp implementation

      public override string BuildId(string name) {
        if (name.IsNullOrWhiteSpace() == true) {
          throw new ITCArgumentException("name");
        }
        return name;
      }
      #endregion
    }
    #endregion

    #region Properties
    /// <summary>
    /// Type de sécurité
    /// </summary>
    public MutexSecurity Security { get { return security; } }
    #endregion

    #region ITCDisposable implementation
    /// <summary>
    /// Libère explicitement les ressources occupées par l'objet.
    /// </summary>
    protected override void ExpliciteDispose() {
      // Only the reference is dropped; MutexSecurity holds no handle of its own to release.
      try {
        security = null;
      }
      finally {
        base.ExpliciteDispose();
      }
    }
    #endregion

    #region Constructor / Destructor
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="security">Sécurité de l'objet</param>
    protected ContextSecurityLockAppDomain(MutexSecurity security) {
      // May be null, as SafeContextSecurity passes null on purpose; readers of Security must
      // accept null.
      this.security = security;
    }
    /// <summary>
    /// Constructeur
    /// </summary>
    protected ContextSecurityLockAppDomain() : this(new MutexSecurity()) { }
    #endregion
  }
}
