/*
 * Declares a serializable LoaderException subtype, so catches of LoaderException or
 * OxTechnicalException both receive it; only the usual constructors are defined.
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
	public class CriticalErrorLoaderException : LoaderException
	{
		public CriticalErrorLoaderException() { }

		public CriticalErrorLoaderException(string message)
			: base(message)
		{ }

		public CriticalErrorLoaderException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Rebuilds the exception from serialized state after crossing an AppDomain boundary.
		/// </summary>
		protected CriticalErrorLoaderException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
	}
}
