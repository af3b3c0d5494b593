/*
 * Exception that InfosAttributManagerConfig.CheckAttribute throws when a candidate attribute type
 * does not implement IConfigurationQueryAttribute; the message names the type and the interface.
 * The constructors forward to ConfigurationQueryAttributeException, so callers can catch the whole
 * family at once.
 */
using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ConfigQueryAttributeInterfaceInvalideAttributeException
	/// <summary>
	/// Exception with attribut non compatible !
	/// </summary>
	[Serializable]
	public class ConfigQueryAttributeInterfaceInvalideAttributeException : ConfigurationQueryAttributeException
	{
		public ConfigQueryAttributeInterfaceInvalideAttributeException ()
		{
		}
		
		public ConfigQueryAttributeInterfaceInvalideAttributeException (string message) : base (message)
		{
		}
		
		public ConfigQueryAttributeInterfaceInvalideAttributeException (string message, Exception inner) : base (message,inner)
		{
		}

		/// <summary>
		/// Serialization constructor, needed to rebuild the exception from serialized data.
		/// </summary>
		protected ConfigQueryAttributeInterfaceInvalideAttributeException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
	#endregion ConfigQueryAttributeInterfaceInvalideAttributeException
}
