/*
 * Declares a serializable LoaderException subtype with the usual constructors, so catches of
 * LoaderException or OxTechnicalException also receive it.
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
	public class LoaderFinalizationException : LoaderException
	{
		public LoaderFinalizationException() { }

		public LoaderFinalizationException(string message)
			: base(message)
		{ }

		public LoaderFinalizationException(string message, Exception inner)
			: base(message, inner)
		{ }

		/// <summary>
		/// Rebuilds the exception from serialized state, as needed after crossing an AppDomain
		/// boundary.
		/// </summary>
		protected LoaderFinalizationException(SerializationInfo info, StreamingContext context)
			: base(info, context) { }
	}
}
