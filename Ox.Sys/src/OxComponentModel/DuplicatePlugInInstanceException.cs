/*
 * Declares a serializable PlugInLoaderException subtype with the usual constructors, so it can be
 * caught alone or through any handler for PlugInLoaderException.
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
    public class DuplicatePlugInInstanceException : PlugInLoaderException
    {
        public DuplicatePlugInInstanceException() { }

        public DuplicatePlugInInstanceException(string message)
            : base(message)
        { }

        public DuplicatePlugInInstanceException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Rebuilds the exception from serialized state when it crosses an AppDomain boundary.
        /// </summary>
        protected DuplicatePlugInInstanceException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
