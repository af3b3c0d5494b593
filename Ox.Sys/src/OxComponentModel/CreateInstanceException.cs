/*
 * Declares a serializable PlugInLoaderException subtype with the usual exception constructors, so
 * any handler catching PlugInLoaderException also receives it.
 */
using System;
using IxdeNia.Sys;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxComponentModel
{
	[Serializable]
	public class CreateInstanceException : PlugInLoaderException
	{
		public CreateInstanceException() { }

		public CreateInstanceException(string message)
			: base(message)
		{ }

		public CreateInstanceException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Rebuilds the exception from serialized state, as needed when it crosses an AppDomain
		/// boundary.
		/// </summary>
		protected CreateInstanceException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
	}
}
