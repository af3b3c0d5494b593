using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// Exception lors d'une erreur sur la génération du constructeur d'un memento.
	/// </summary>
	[Serializable()]
	public class ITCInvalideConstructeurException : ITCException
	{
		/// <summary>
		/// Constructeur de l'exception vide
		/// </summary>
		public ITCInvalideConstructeurException()
			: base()
		{
		}

		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		public ITCInvalideConstructeurException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard et une exception attachée
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		/// <param name="inner">Exception attachée</param>
		public ITCInvalideConstructeurException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructeur de copie de l'exception
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ITCInvalideConstructeurException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
