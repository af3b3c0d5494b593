/*
 * Exception thrown by InfosAttributManagerConfig.CheckAttribute when the attribute type carries no
 * AttributeUsage, or when its ValidOn is anything other than exactly AttributeTargets.Class, so
 * Class combined with another target also fails. Constructors only forward to the base.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ConfigQueryAttributeTargetsInvalideAttributeException
	/// <summary>
	/// Exception with attribut non compatible !
	/// </summary>
	[Serializable]
	public class ConfigQueryAttributeTargetsInvalideAttributeException : ConfigurationQueryAttributeException
	{
		public ConfigQueryAttributeTargetsInvalideAttributeException ()
		{
		}
		
		public ConfigQueryAttributeTargetsInvalideAttributeException (string message) : base (message)
		{
		}
		public ConfigQueryAttributeTargetsInvalideAttributeException (string message, Exception inner) : base (message,inner)
		{
		}
		
		protected ConfigQueryAttributeTargetsInvalideAttributeException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
	#endregion ConfigQueryAttributeTargetsInvalideAttributeException
}
