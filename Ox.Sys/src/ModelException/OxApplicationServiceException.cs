using System;
using System.Runtime.Serialization;

namespace Ox.Sys.ModelException
{
  /// <summary>
  /// Représente le warning <see cref="OxApplicationServiceException"/> qui a été émis.
  /// </summary>
  [Serializable]
  public class OxApplicationServiceException : OxException
  {
    #region Constructors

    /// <summary>
    /// Constructeur par défaut.
    /// </summary>
    public OxApplicationServiceException() : base()
    {
    }

    /// <summary>
    /// Constructeur avec un message.
    /// </summary>
    /// <param name="message">
    /// Message du warning.
    /// </param>
    public OxApplicationServiceException( string message )
      : base( message )
    {
    }

    /// <summary>
    /// Constructeur avec un message et une exception interne.
    /// </summary>
    /// <param name="message">
    /// Le message du warning.
    /// </param>
    /// <param name="inner">
    /// L'exception interne.
    /// </param>
    public OxApplicationServiceException( string message, Exception inner )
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
    protected OxApplicationServiceException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
    #endregion
  }
}
