/*
 * Exception types raised by the IOEnvironnement code, each with the usual four constructors,
 * including the protected one needed to deserialize a [Serializable] exception. Six derive from
 * IOEnvironnementException, so one catch of that type handles configuration, lookup and creation
 * failures. TypeOfProxyDirInfoException and TypeOfFactoryDirInfoInfoException derive from
 * ITCException directly, so such a catch does not handle them.
 */
using System;
using System.Runtime.Serialization;

using IxdeNia.Sys;

namespace IxdeNia.Sys.OxIO
	{
	#region IOEnvironnementConfigurationException
	/// <summary>
	/// Thrown by IOEnvironnementUtils members when the IOEnvironnement section was not found at
	/// startup.
	/// </summary>
	[Serializable()]
	public class IOEnvironnementConfigurationException : IOEnvironnementException
		{
		public IOEnvironnementConfigurationException()
		    : base() { }
		public IOEnvironnementConfigurationException(String message)
		    : base(message) { }
		public IOEnvironnementConfigurationException(String message, Exception inner)
		    : base(message, inner) { }
		protected IOEnvironnementConfigurationException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion //IOEnvironnementConfigurationException

	#region DefautFactoryNonDefiniException
	/// <summary>
	/// Thrown from the IOEnvironnementUtils static constructor when the section sets no default
	/// factory type, so callers receive it inside a TypeInitializationException.
	/// </summary>
	[Serializable()]
	public class DefautFactoryNonDefiniException : IOEnvironnementException
		{
		public DefautFactoryNonDefiniException()
		    : base() { }
		public DefautFactoryNonDefiniException(String message)
		    : base(message) { }
		public DefautFactoryNonDefiniException(String message, Exception inner)
		    : base(message, inner) { }
		protected DefautFactoryNonDefiniException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region ProxyNonDefiniException
	/// <summary>
	/// Thrown by GetProxy when the variable's proxy name resolves to nothing and no default proxy
	/// is configured.
	/// </summary>
	[Serializable()]
	public class ProxyNonDefiniException : IOEnvironnementException
		{
		public ProxyNonDefiniException()
		    : base() { }
		public ProxyNonDefiniException(String message)
		    : base(message) { }
		public ProxyNonDefiniException(String message, Exception inner)
		    : base(message, inner) { }
		protected ProxyNonDefiniException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region VariableNonPresenteException
	/// <summary>
	/// Thrown when a variable name has no configured entry; the message ends with the requested
	/// name.
	/// </summary>
	[Serializable()]
	public class VariableNonPresenteException : IOEnvironnementException
		{
		public VariableNonPresenteException()
		    : base() { }
		public VariableNonPresenteException(String message)
		    : base(message) { }
		public VariableNonPresenteException(String message, Exception inner)
		    : base(message, inner) { }
		protected VariableNonPresenteException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region FactoryNonReferenceException
	/// <summary>
	/// Thrown when a variable names a factory that has no configured entry; proxies behave
	/// differently and fall back to the default instead.
	/// </summary>
	[Serializable()]
	public class FactoryNonReferenceException : IOEnvironnementException
		{
		public FactoryNonReferenceException()
		    : base() { }
		public FactoryNonReferenceException(String message)
		    : base(message) { }
		public FactoryNonReferenceException(String message, Exception inner)
		    : base(message, inner) { }
		protected FactoryNonReferenceException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region FactoryNonDefiniException
	/// <summary>
	/// Thrown by GetFactory when neither a named factory entry nor a default factory entry is
	/// available.
	/// </summary>
	[Serializable()]
	public class FactoryNonDefiniException : IOEnvironnementException
		{
		public FactoryNonDefiniException()
		    : base() { }
		public FactoryNonDefiniException(String message)
		    : base(message) { }
		public FactoryNonDefiniException(String message, Exception inner)
		    : base(message, inner) { }
		protected FactoryNonDefiniException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region TypeOfProxyDirInfoException
	/// <summary>
	/// Created by reflection in DoCheckTypeOf from a single message string, so the String
	/// constructor must stay; raised when a configured proxy type lacks the proxy interface.
	/// </summary>
	[Serializable()]
	public class TypeOfProxyDirInfoException : ITCException
		{
		public TypeOfProxyDirInfoException()
		    : base() { }
		public TypeOfProxyDirInfoException(String message)
		    : base(message) { }
		public TypeOfProxyDirInfoException(String message, Exception inner)
		    : base(message, inner) { }
		protected TypeOfProxyDirInfoException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region TypeOfFactoryDirInfoInfoException
	/// <summary>
	/// Created by reflection in DoCheckTypeOf from a single message string; raised when a
	/// configured factory type lacks the factory interface.
	/// </summary>
	[Serializable()]
	public class TypeOfFactoryDirInfoInfoException : ITCException
		{
		public TypeOfFactoryDirInfoInfoException()
		    : base() { }
		public TypeOfFactoryDirInfoInfoException(String message)
		    : base(message) { }
		public TypeOfFactoryDirInfoInfoException(String message, Exception inner)
		    : base(message, inner) { }
		protected TypeOfFactoryDirInfoInfoException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion

	#region IOEnvironnementException
	/// <summary>
	/// Base type for the lookup and configuration failures above; also thrown directly to wrap
	/// errors raised while creating a factory, a proxy or a directory info, with the original error
	/// kept as the inner exception.
	/// </summary>
	[Serializable()]
	public class IOEnvironnementException : ITCException
		{
		public IOEnvironnementException()
		    : base() { }
		public IOEnvironnementException(String message)
		    : base(message) { }
		public IOEnvironnementException(String message, Exception inner)
		    : base(message, inner) { }
		protected IOEnvironnementException(SerializationInfo info, StreamingContext context)
		    : base(info, context) { }
		}
	#endregion
	}
