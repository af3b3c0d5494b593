using System;
using System.Runtime.Serialization;

namespace Ox.Sys.ModelException
{
  /// <summary>
  /// Représente l'exception rattachée au service functionnel.
  /// </summary>
  [Serializable]
  public class OxFunctionalServiceException : OxException
  {
    #region Constructors

    /// <summary>
    /// Constructeur par défaut.
    /// </summary>
    public OxFunctionalServiceException()
      : base()
    {
    }

    /// <summary>
    /// Constructeur avec un message.
    /// </summary>
    /// <param name="message">
    /// Message techinique.
    /// </param>
    public OxFunctionalServiceException( string message )
      : base( message )
    {
    }

    /// <summary>
    /// Constructeur avec un message et une exception interne.
    /// </summary>
    /// <param name="message">
    /// Message techinique.
    /// </param>
    /// <param name="inner">
    /// L'exception interne.
    /// </param>
    public OxFunctionalServiceException( string message, Exception inner )
      : base( message, inner )
    {
    }
    #endregion

    #region ISerializable Members

    /// <summary>
    /// Initialise une nouvelle instance avec une instance dé-sérialisée.
    /// </summary>
    /// <param name="info">
    /// Information pour sérialiser l'instance.
    /// </param>
    /// <param name="context">
    /// Contexte pour la sérialisation.
    /// </param>
    protected OxFunctionalServiceException( SerializationInfo info, StreamingContext context )
      : base( info, context ) { }
    #endregion
  }
}
