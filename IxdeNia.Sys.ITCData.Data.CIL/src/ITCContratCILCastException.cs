using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// C'est le type d'exception quand le champ caché est d'un type incompatible!
	/// </summary>
	[Serializable()]
	public class ITCContratCILCastException : ITCException
	{
		/// <summary>
		/// Constructeur de l'exception vide
		/// </summary>
		public ITCContratCILCastException()
			: base()
		{
		}

		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		public ITCContratCILCastException(string message)
			: base(message)
		{
		}
		
		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard et une exception attachée
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		/// <param name="inner">Exception attachée</param>
		public ITCContratCILCastException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructeur de copie de l'exception
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ITCContratCILCastException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
