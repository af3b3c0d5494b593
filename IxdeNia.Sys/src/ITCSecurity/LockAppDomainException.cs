using IxdeNia.Sys.Utils;
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCSecurity {
  #region Errors class

  /// <summary>
  /// AlreadyLockedAppDomainException
  /// </summary>
  [Serializable]
  public class AlreadyLockedAppDomainException : LockAppDomainException {
    #region Constructors
    /// <summary>
    /// Constructeur
    /// </summary>
    public AlreadyLockedAppDomainException() { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Message d'erreur</param>
    public AlreadyLockedAppDomainException(string message) : base(message) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Messsage d'erreur</param>
    /// <param name="inner">Objet référencé</param>
    public AlreadyLockedAppDomainException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="info">Information sur l'objet à sérialiser ou désérialiser</param>
    /// <param name="context">L'origine et la destination du flux sérialiser</param>
    protected AlreadyLockedAppDomainException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    #endregion
  }
  /// <summary>
  /// Thrown when a type given to the factory has no Guid attribute.
  /// </summary>
  [Serializable]
  public class InvalidLockTypeException : LockAppDomainException {
    #region Constructors
    /// <summary>
    /// Constructeur
    /// </summary>
    public InvalidLockTypeException() { }
    /// <summary>
    /// Constructeur
    /// </summary>
    public InvalidLockTypeException(string message) : base(message) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    public InvalidLockTypeException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    protected InvalidLockTypeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    #endregion
  }
  /// <summary>
  /// Le type est invalide
  /// </summary>
  [Serializable]
  public class NotFoundLockAppDomainTypeException : LockAppDomainException {
    #region Constructors
    /// <summary>
    /// Constructeur
    /// </summary>
    public NotFoundLockAppDomainTypeException() { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Message d'erreur</param>
    public NotFoundLockAppDomainTypeException(string message) : base(message) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Messsage d'erreur</param>
    /// <param name="inner">Objet référencé</param>
    public NotFoundLockAppDomainTypeException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="info">Information sur l'objet à sérialiser ou désérialiser</param>
    /// <param name="context">L'origine et la destination du flux sérialiser</param>
    protected NotFoundLockAppDomainTypeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    #endregion
  }
  /// <summary>
  /// Thrown when the Guid of a type is registered but maps to a different class.
  /// </summary>
  [Serializable]
  public class TypeMismatchContextSecurityException : LockAppDomainException {
    #region Constructors
    /// <summary>
    /// Constructeur
    /// </summary>
    public TypeMismatchContextSecurityException() { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Message d'erreur</param>
    public TypeMismatchContextSecurityException(string message) : base(message) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Messsage d'erreur</param>
    /// <param name="inner">Objet référencé</param>
    public TypeMismatchContextSecurityException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="info">Information sur l'objet à sérialiser ou désérialiser</param>
    /// <param name="context">L'origine et la destination du flux sérialiser</param>
    protected TypeMismatchContextSecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    #endregion
  }
  /// <summary>
  /// UnlockedAppDomainException
  /// </summary>
  [Serializable]
  public class UnlockedAppDomainException : LockAppDomainException {
    #region Constructors
    /// <summary>
    /// Constructeur
    /// </summary>
    public UnlockedAppDomainException() { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Message d'erreur</param>
    public UnlockedAppDomainException(string message) : base(message) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Messsage d'erreur</param>
    /// <param name="inner">Objet référencé</param>
    public UnlockedAppDomainException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="info">Information sur l'objet à sérialiser ou désérialiser</param>
    /// <param name="context">L'origine et la destination du flux sérialiser</param>
    protected UnlockedAppDomainException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    #endregion
  }
  /// <summary>
  /// LockAppDomainException
  /// </summary>
  [Serializable]
  public class LockAppDomainException : ITCException {
    #region Constructors
    /// <summary>
    /// Constructeur
    /// </summary>
    public LockAppDomainException() { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Message d'erreur</param>
    public LockAppDomainException(string message) : base(message) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="message">Messsage d'erreur</param>
    /// <param name="inner">Objet référencé</param>
    public LockAppDomainException(string message, Exception inner) : base(message, inner) { }
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="info">Information sur l'objet à sérialiser ou désérialiser</param>
    /// <param name="context">L'origine et la destination du flux sérialiser</param>
    protected LockAppDomainException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    #endregion
  }
  #endregion
}
