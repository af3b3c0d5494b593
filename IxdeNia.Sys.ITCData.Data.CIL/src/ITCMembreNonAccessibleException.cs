using System;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// C'est le type exception pour une propriété accessible normalement en lecture/ecriture mais qui est déclarée soit en private, soit en Read-Only!
	/// </summary>
	[Serializable()]
	public class ITCMembreNonAccessibleException : ITCException
	{
		/// <summary>
		/// Constructeur de l'exception vide
		/// </summary>
		public ITCMembreNonAccessibleException()
			: base()
		{
		}

		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		public ITCMembreNonAccessibleException(string message)
			: base(message)
		{
		}
		
		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard et une exception attachée
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		/// <param name="inner">Exception attachée</param>
		public ITCMembreNonAccessibleException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructeur de copie de l'exception
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ITCMembreNonAccessibleException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
