/*
 * Exception type in the ConfigurationQueryAttributeException family, so a catch of that base or of
 * ITCException also takes it; each constructor only hands its arguments to the base.
 */
using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	/// <summary>
	/// ConfigurationQuery exception.
	/// </summary>
	[Serializable]
	public class ConfQueryServiceAttributeInvalideException : ConfigurationQueryAttributeException
	{
		public ConfQueryServiceAttributeInvalideException()
		{
		}
		
		public ConfQueryServiceAttributeInvalideException (string message) : base (message)
		{
		}
		
		public ConfQueryServiceAttributeInvalideException (string message, Exception inner) : base (message,inner)
		{
		}
		
		/// <summary>
		/// Used when a serialized instance is rebuilt.
		/// </summary>
		protected ConfQueryServiceAttributeInvalideException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
}
