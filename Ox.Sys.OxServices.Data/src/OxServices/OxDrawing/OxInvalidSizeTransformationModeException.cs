using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// <para>Une dimension ne respecte pas les dimensions imposés par un <see cref="OxImageValidatorTransformationMode"/></para>
	/// </summary>
	[Serializable]
    public class OxInvalidSizeTransformationModeException : OxTechnicalException
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public OxInvalidSizeTransformationModeException()
		{}
		/// <summary>
		/// Constructeur avec le message de l'exception
		/// </summary>
		/// <param name="message">Message d'erreur</param>
        public OxInvalidSizeTransformationModeException(string message) : base(message)
		{}
		/// <summary>
		/// Constructeur avec le message de l'exception et l'exception parente
		/// </summary>
		/// <param name="message">Message d'erreur</param>
		/// <param name="inner">Exception Parente</param>
        public OxInvalidSizeTransformationModeException(string message, Exception inner) : base(message, inner)
		{}

		/// <summary>
		/// Constructeur spécifique permettant de deserializer l'objet
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context"> StreamingContext</param>
        protected OxInvalidSizeTransformationModeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{}
	}
}
