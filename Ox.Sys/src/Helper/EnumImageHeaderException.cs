using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.Helper
{
  /// <summary>
  /// Image d'entête inconnue <see cref="EnumImageHeaderException"/> .
  /// </summary>
	[Serializable]
  public class EnumImageHeaderException : OxTechnicalException
	{
    /// <summary>
    /// Initialise une nouvelle instance.
    /// </summary>
  	public EnumImageHeaderException()
  	{
  	}

    /// <summary>
    /// Initialise une nouvelle instance.
    /// </summary>
    /// <param name="message">
    /// Le message associé.
    /// </param>
  	public EnumImageHeaderException( string message ) : base(message)
  	{
  	}

    /// <summary>
    /// Initialise une nouvelle instance.
    /// </summary>
    /// <param name="message">
    /// Le message associé.
    /// </param>
    /// <param name="inner">
    /// L'exception interne.
    /// </param>
    public EnumImageHeaderException( string message, Exception inner ) : base( message, inner ) { }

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
    protected EnumImageHeaderException( SerializationInfo info, StreamingContext context ) : base( info, context ) { }
    #endregion
  }
}
