/*
 * Exception thrown by InfosAttributManagerConfig.CheckAttribute when the attribute type's
 * AttributeUsage has AllowMultiple set; that check runs last, after the interface and target
 * checks pass. Constructors only forward to ConfigurationQueryAttributeException.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ConfigQueryUsageInvalideAttributeException
	/// <summary>
	/// Exception with attribut non compatible !
	/// </summary>
	[Serializable]
	public class ConfigQueryUsageInvalideAttributeException : ConfigurationQueryAttributeException
	{
		public ConfigQueryUsageInvalideAttributeException ()
		{
		}
		
		public ConfigQueryUsageInvalideAttributeException (string message) : base (message)
		{
		}
		public ConfigQueryUsageInvalideAttributeException (string message, Exception inner) : base (message,inner)
		{
		}
		
		protected ConfigQueryUsageInvalideAttributeException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
	#endregion ConfigQueryUsageInvalideAttributeException
}
