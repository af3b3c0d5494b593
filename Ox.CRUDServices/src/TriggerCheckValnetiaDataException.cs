/*
 * Declares the serializable exception raised by the ValnetiaData trigger checks; it derives from
 * OxCRUDServiceException and forwards each constructor to the base.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
using Ox.CRUDServices.Ressources;

namespace Ox.CRUDServices
{
	[Serializable]
    public class TriggerCheckValnetiaDataException : OxCRUDServiceException
	{
		#region Constructors

		public TriggerCheckValnetiaDataException() { }
		public TriggerCheckValnetiaDataException(String message) : base(message) { }
		public TriggerCheckValnetiaDataException(String message, Exception inner) : base(message, inner) { }
		/// <summary>
		/// Deserialization constructor needed for the [Serializable] type.
		/// </summary>
		protected TriggerCheckValnetiaDataException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion
	}
}
