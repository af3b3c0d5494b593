/*
 * Declares the serializable OxTechnicalException subtype that CriticalErrorLoaderException and
 * LoaderFinalizationException derive from, so one catch covers both.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;


namespace Ox.Sys.OxComponentModel
{
	[Serializable]
	public class LoaderException : OxTechnicalException
	{
		public LoaderException() { }

		public LoaderException(string message)
			: base(message)
		{ }

		public LoaderException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Rebuilds the exception from serialized state after crossing an AppDomain boundary.
		/// </summary>
		protected LoaderException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
	}
}
