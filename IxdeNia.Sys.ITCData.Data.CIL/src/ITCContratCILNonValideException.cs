using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// Type exception lors de la construction du mapping, il n'est pas valide!
	/// </summary>
	[Serializable()]
	public class ITCContratCILNonValideException : System.Exception
	{
		/// <summary>
		/// Constructeur de l'exception vide
		/// </summary>
		public ITCContratCILNonValideException()
			: base()
		{
		}

		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		public ITCContratCILNonValideException(string message)
			: base(message)
		{
		}
		
		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard et une exception attachée
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		/// <param name="inner">Exception attachée</param>
		public ITCContratCILNonValideException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructeur de copie de l'exception
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ITCContratCILNonValideException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
