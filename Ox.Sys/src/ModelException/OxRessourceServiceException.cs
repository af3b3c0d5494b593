using System;
using System.Runtime.Serialization;

namespace Ox.Sys.ModelException
{
  /// <summary>
  /// Représente l'exception rattachée au service des ressources.
  /// </summary>
  [Serializable]
  public class OxRessourceServiceException : OxException
  {
    #region Constructors

    /// <summary>
    /// Constructeur par défaut.
    /// </summary>
    public OxRessourceServiceException()
      : base()
    {
    }

    /// <summary>
    /// Constructeur avec un message.
    /// </summary>
    /// <param name="message">
    /// Message techinique.
    /// </param>
    public OxRessourceServiceException( string message )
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
    public OxRessourceServiceException( string message, Exception inner )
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
    protected OxRessourceServiceException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    { }

    #endregion
  }
}
