/*
 * Exception for a missing value in the attribute lookup: CheckAttribute throws it for a null type,
 * the InfosAttributManagerConfig constructor for null settings or IsService set, and
 * ManagerConfigQuery.InfosDriverAttribute when a class carries no matching attribute.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ConfigurationQueryNullAttributeException
	/// <summary>
	/// ConfigurationQuery exception.
	/// </summary>
	[Serializable]
	public class ConfigurationQueryNullAttributeException : ConfigurationQueryAttributeException
	{
		public ConfigurationQueryNullAttributeException()
		{
		}
		
		public ConfigurationQueryNullAttributeException (string message) : base (message)
		{
		}
		
		public ConfigurationQueryNullAttributeException (string message, Exception inner) : base (message,inner)
		{
		}
		
		protected ConfigurationQueryNullAttributeException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
	#endregion ConfigurationQueryNullAttributeException
}
