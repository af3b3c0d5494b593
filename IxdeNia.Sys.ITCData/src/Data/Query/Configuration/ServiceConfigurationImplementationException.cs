/*
 * Exception derived from ServiceConfigurationException; each of its four constructors passes
 * message, inner exception or serialized data straight to that base, adding no fields.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ServiceConfigurationImplementationException
	public class ServiceConfigurationImplementationException : ServiceConfigurationException
	{
		public ServiceConfigurationImplementationException()
		{
		}
		
		public ServiceConfigurationImplementationException (string message) : base (message)
		{
		}
		
		public ServiceConfigurationImplementationException (string message, Exception inner) : base (message,inner)
		{
		}
		
		/// <summary>
		/// Rebuilds an instance from serialized data through the base.
		/// </summary>
		protected ServiceConfigurationImplementationException (SerializationInfo info, StreamingContext context) : base (info,context)
		{
		}
	}
	#endregion ServiceConfigurationImplementationException
}
