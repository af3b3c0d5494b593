using System;
using Ox.Sys.ModelException;
using System.Runtime.Serialization;

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Exception levée lors de l'exécution d'un service CRUD avec un service non initialisé avec une session
	/// </summary>
	[Serializable]
	public class WinCRUDQuerySessionException : OxTechnicalException
	{
		#region Constructeurs
		/// <summary>
		/// Raised by the CRUD service when no query session is attached to the data object.
		/// </summary>
		public WinCRUDQuerySessionException()
		{
		}

		public WinCRUDQuerySessionException(string message) : base(message)
		{
		}

		public WinCRUDQuerySessionException(string message, Exception inner) : base(message, inner)
		{
		}
		/// <summary>
		/// Serialization constructor required by the Serializable attribute so the exception can be
		/// rebuilt after crossing a boundary.
		/// </summary>
		protected WinCRUDQuerySessionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion
	}
}
