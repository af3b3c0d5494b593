/*
 * Base of the configuration query attribute exceptions, derived from ITCException.
 * ManagerConfigQuery.InfosDriverAttribute also throws it directly, wrapping any failure from
 * NewConfiguration as the inner exception, so the original error stays reachable through
 * InnerException.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ConfigurationQueryAttributeException
	/// <summary>
	/// Exception with attribut non compatible !
	/// </summary>
	[Serializable]
	public class ConfigurationQueryAttributeException : ITCException
	{
		public ConfigurationQueryAttributeException ()
		{
		}
		
		public ConfigurationQueryAttributeException (string message) : base (message)
		{
		}
		
		public ConfigurationQueryAttributeException (string message, Exception inner) : base (message,inner)
		{
		}

		protected ConfigurationQueryAttributeException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
	#endregion ConfigurationQueryAttributeException
}
