using System;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
	/// <summary>
	/// Exception lors de la génération des mementos
	/// </summary>
	[Serializable()]
	public class ITCContratDataMemberCILException : ITCException
	{
		/// <summary>
		/// Constructeur de l'exception vide
		/// </summary>
		public ITCContratDataMemberCILException()
			: base()
		{
		}

		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		public ITCContratDataMemberCILException(string message)
			: base(message)
		{
		}
		
		/// <summary>
		/// Constructeur de l'exception avec le message du mouchard et une exception attachée
		/// </summary>
		/// <param name="message">Message du mouchard</param>
		/// <param name="inner">Exception attachée</param>
		public ITCContratDataMemberCILException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Constructeur de copie de l'exception
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected ITCContratDataMemberCILException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
