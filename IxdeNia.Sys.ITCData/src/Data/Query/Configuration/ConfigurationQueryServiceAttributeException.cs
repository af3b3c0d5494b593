/*
 * Serializable member of the ConfigurationQueryAttributeException family whose constructors pass
 * message, inner exception or serialized data to the base unchanged, so it carries no state of its
 * own.
 */
using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	/// <summary>
	/// ConfigurationQuery exception.
	/// </summary>
	[Serializable]
	public class ConfigurationQueryServiceAttributeException : ConfigurationQueryAttributeException
	{
		public ConfigurationQueryServiceAttributeException()
		{
		}
		
		public ConfigurationQueryServiceAttributeException (string message) : base (message)
		{
		}
		
		public ConfigurationQueryServiceAttributeException (string message, Exception inner) : base (message,inner)
		{
		}
		
		protected ConfigurationQueryServiceAttributeException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
}
