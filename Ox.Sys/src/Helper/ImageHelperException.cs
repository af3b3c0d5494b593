using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.Helper
{
  /// <summary>
  /// L'exception liée aux images <see cref="ImageHelperException"/>.
  /// </summary>
  [Serializable]
  public class ImageHelperException : OxTechnicalException
  {
    /// <summary>
    /// Initialise une nouvelle instance.
    /// </summary>
    public ImageHelperException() { }

    /// <summary>
    /// Initialise une nouvelle instance avec un message.
    /// </summary>
    /// <param name="message">
    /// Le message associé.
    /// </param>
    public ImageHelperException( string message ) : base( message ) { }

    /// <summary>
    /// Initialise une nouvelle instance avec un message et une exception interne.
    /// </summary>
    /// <param name="message">
    /// Le message associé.
    /// </param>
    /// <param name="inner">
    /// Exception interne.
    /// </param>
    public ImageHelperException( string message, Exception inner ) : base( message, inner ) { }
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
    protected ImageHelperException( SerializationInfo info, StreamingContext context )
      : base( info, context )
    {
    }
    #endregion
  }
}
