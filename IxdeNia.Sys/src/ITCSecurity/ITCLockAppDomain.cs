using IxdeNia.Sys.Utils;
using System;
using System.Threading;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCSecurity {
  /// <summary>
  /// Description de LockAppDomain
  /// </summary>
  internal sealed class ITCLockAppDomain : ITCObject, IITCSyncClasse, IITCLockAppDomain {
    #region Privates variables
    private Mutex mutex;
    /// <summary>
    /// Variable interne
    /// </summary>
    private ContextSecurityLockAppDomain contextSecurity;
    /// <summary>
    /// Root class
    /// </summary>
    private object syncRoot;
    /// <summary>
    /// Contient l'état de verrou de l'objet
    /// </summary>
    private bool isLock;
    private _ITCLockAppDomainResum resum;
    #endregion

    public IITCDefinitionError LockError { 
      get{
        return resum.LockError; 
      }
      private set{
        resum.LockError = value;
      }
    }

    #region ITCDisposable implementation
    /// <summary>
    /// Libère explicitement les ressources occupées par l'objet.
    /// </summary>
    protected override void ExpliciteDispose() {
      try {
        // UnLock throws when not locked, so it is only called while a mutex handle is still held.
        if (mutex != null) {
          UnLock();
        }
        ClassUtils.FreeClassInstance(this, contextSecurity);
        ClassUtils.FreeAndNull(ref resum);
        contextSecurity = null;
      }
      finally {
        base.ExpliciteDispose();
      }
    }
    #endregion
    #region Properties
    /// <summary>
    /// Retourne le nom de l'objet système
    /// </summary>
    public string Name { get { return resum.Name; } }
    /// <summary>
    /// Retourne l'identifiant de l'objet système
    /// </summary>
    public string Id { get { return resum.Id; } }
    /// <summary>
    /// Verrou positionné
    /// </summary>
    public bool IsLock { get { return isLock; } }
    #endregion
    #region Public methods
    /// <summary>
    /// Prend possession de l'objet de verrou de l'application
    /// </summary>
    /// <returns>true si le verrou est positionné</returns>
    public bool Lock() {
      lock (syncRoot) {
        //Vérifier si l'objet est déjà verroullé
        if (isLock == true) {
          throw new AlreadyLockedAppDomainException(resum.Id);
        }
        // Set before the attempt so a second Lock call on this object fails fast even if creation
        // is still running; the catch and the createdNew result restore the real state.
        isLock = true;//Positionne manuellement l'état
        try {
          resum.Id = contextSecurity.BuildId(resum.Name);
          // The createdNew flag overwrites isLock: it is false when a mutex of that name already
          // exists, meaning another instance already holds or created the lock, and the finally
          // block then closes the handle so this object never keeps a mutex it did not create.
          mutex = new Mutex(true, resum.Id, out isLock, contextSecurity.Security);
          LockError = null;
          resum.IsLock = isLock;
          return isLock;
        }
        catch (Exception exp) {
          isLock = false;//Positionne manuellement l'état
          // The failure is kept in the summary instead of being thrown, so callers must check the
          // return value or IsError.
          LockError = new ITCDefinitionError(exp);
          return false;
        }
        finally {
          // Runs on both the failure and the "already exists" path; a successful lock keeps its
          // handle open until UnLock or dispose.
          if (isLock == false) {
            InnerRealseMutex();
          }
        }
      }
    }
    /// <summary>
    /// Méthode interne du libération de Mutex
    /// </summary>
    private void InnerRealseMutex() {
      #region Realse mutex
      if (mutex != null) {
        // Closing the handle releases this process's reference; the named mutex disappears once no
        // process holds a handle to it.
        mutex.Close();
        mutex = null;
      }
      #endregion
    }
    /// <summary>
    /// Libére l'objet de verrou de l'application
    /// </summary>
    public void UnLock() {
      lock (syncRoot) {
        //Vérifier si l'objet est déjà déverroullé
        if (isLock == false) {
          // Unlocking twice is treated as an error rather than ignored, with the Id in the
          // message.
          throw new UnlockedAppDomainException(resum.Id);
        }
        // Released before its handle is closed: under Mono a closed but still owned named mutex
        // stays, and the next Lock in the process finds it taken.
        mutex.ReleaseMutex();
        InnerRealseMutex();//Libére le mutex
        LockError = null;
        isLock = false;//Positionne manuellement l'état
        resum.IsLock = false;
      }
    }
    #endregion
    #region Constructor / Destructor
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="name">Le nom de l'objet à créer</param>
    /// <param name="contextSecurity">Sécurité de l'objet</param>
    internal ITCLockAppDomain(string name, ContextSecurityLockAppDomain contextSecurity) {
      #region Verify params
      if (name.IsNullOrWhiteSpace() == true) {
        throw new ITCArgumentException("name not defined");
      }
      if (contextSecurity == null) {
        throw new ITCArgNullException("contextSecurity");
      }
      #endregion
      this.contextSecurity = contextSecurity;
      syncRoot = new object();
      resum = new _ITCLockAppDomainResum();
      resum.Name = name;
    }
    #endregion
    #region IITCSyncClasse implementation
    /// <summary>
    /// Root class
    /// </summary>
    public object SyncRoot { get { return syncRoot; } }
    /// <summary>
    /// Retourne true
    /// </summary>
    public bool IsSynchronized { get { return true; } }
    #endregion

    /// <summary>
    /// True only while the last Lock attempt failed; a successful Lock or an UnLock clears the
    /// stored error.
    /// </summary>
    public bool IsError { get {  return resum.IsError; } }

    public IITCLockAppDomainResume GetResume() {
      // Returns a copy so callers cannot change the live summary or free its error object.
      return resum.Copy();
    }
    #region Private classes
    /// <summary>
    /// Description du résumé de l'objet en cours
    /// </summary>
    [Serializable]
    sealed class _ITCLockAppDomainResum : ITCObject, IITCLockAppDomainResume {
      #region Privates variables
      private IITCDefinitionError _LockError;
      #endregion

      #region ITCDisposable implementation
      /// <summary>
      /// Libère explicitement les ressources occupées par l'objet.
      /// </summary>
      protected override void ExpliciteDispose() {
        try {
          // Assumes FreeObject is an extension method that tolerates a null error, since no error
          // is set after a successful lock.
          _LockError.FreeObject();
          _LockError = null;
        }
        finally {
          base.ExpliciteDispose();
        }
      }
      #endregion

      #region IITCLockAppDomainResume implementation
      public bool IsError { get { return LockError != null; } }
      /// <summary>
      /// Propriété qui retourne ou définit l'état du verrou de l'application
      /// </summary>
      public bool IsLock { get; set; }
      /// <summary>
      /// Propriété qui retourne ou définit le nom de l'objet système yu verroui de l'application
      /// </summary>
      public string Name { get; set; }
      /// <summary>
      /// Identifiant du verrou de l'application
      /// </summary>
      public string Id { get; set; }
      /// <summary>
      /// Erreur lors du positionnement du verrou
      /// </summary>
      public IITCDefinitionError LockError {
        get { return _LockError; }
        set {
          // The previous error is freed before being replaced, so this summary owns whatever error
          // it holds.
          ClassUtils.FreeAndNull(ref _LockError);
          _LockError = value;
        }
      }
      /// <summary>
      /// Copier le résumé dans un nouvel objet
      /// </summary>
      /// <returns>Copie du résumé de la classe en cours</returns>
      public IITCLockAppDomainResume Copy() {
        return (IITCLockAppDomainResume)Clone();
      }
      #endregion

      #region ICloneable implementation
      /// <summary>
      /// Copier le résumé dans un nouvel objet
      /// </summary>
      /// <returns>Copie du résumé de la classe en cours</returns>
      public object Clone() {
        _ITCLockAppDomainResum resum = new _ITCLockAppDomainResum() { IsLock = IsLock, Id = Id, Name = Name };
        if (IsError == true) {
          // The error is rebuilt as a new object rather than shared, because each summary frees
          // its own error on dispose.
          resum.LockError = new ITCDefinitionError(LockError.Error, LockError.InnerException, LockError.Code, LockError.DetailException);
        }
        return resum;
      }
      #endregion
    }
    #endregion
  }
}
