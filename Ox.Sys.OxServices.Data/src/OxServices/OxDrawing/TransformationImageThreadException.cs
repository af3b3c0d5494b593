using System;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// <para>Une erreur rencontrée lors de la transformation de l'image près de la création d'un thread lui même</para>
	/// </summary>
	[Serializable]
    public class TransformationImageThreadException : OxTechnicalException
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public TransformationImageThreadException()
		{}
		/// <summary>
		/// Constructeur avec le message de l'exception
		/// </summary>
		/// <param name="message">Message d'erreur</param>
        public TransformationImageThreadException(string message) : base(message)
		{}
		/// <summary>
		/// Constructeur avec le message de l'exception et l'exception parente
		/// </summary>
		/// <param name="message">Message d'erreur</param>
		/// <param name="inner">Exception Parente</param>
        public TransformationImageThreadException(string message, Exception inner)
            : base(message, inner)
		{}

		

		/// <summary>
		/// Constructeur spécifique permettant de deserializer l'objet
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context"> StreamingContext</param>
        protected TransformationImageThreadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{}
	}
}
