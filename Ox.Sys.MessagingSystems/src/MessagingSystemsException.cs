namespace Ox.Sys.MessagingSystems
{
	using System;
	using System.Runtime.Serialization;
	using Ox.Sys.ModelException;

	/// <summary>
	/// Classe d'exceptions d'un système de communication de base OxApp.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	[Serializable]
	public class MessagingSystemsException : OxTechnicalException
	{
		/// <summary>Constructeur par défaut.
		/// </summary>
		public MessagingSystemsException() { }

		/// <summary>Constructeur d'exceptions.
		/// </summary>
		/// <param name="message">message erreur</param>
		public MessagingSystemsException(string message) : base(message) { }


		/// <summary>Constructeur d'exceptions.
		/// </summary>
		/// <param name="message">message erreur</param>
		/// <param name="inner">inner exception</param>
		public MessagingSystemsException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Constructeur par défaut pour utilisation avec serialisation.
		/// </summary>
		protected MessagingSystemsException(
		  SerializationInfo info,
		  StreamingContext context)
			: base(info, context)
		{ }
	}
}
