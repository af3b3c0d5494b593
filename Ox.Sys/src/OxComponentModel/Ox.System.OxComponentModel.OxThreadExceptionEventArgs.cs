/*
 * Wraps a thread exception event argument for the IOxThreadExceptionEventArgs contract and exposes
 * only its exception.
 */
using System;
using System.Security.Permissions;
using System.Threading;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public sealed class OxThreadExceptionEventArgs : OxObject, IOxThreadExceptionEventArgs
    {
        private ThreadExceptionEventArgs args;

        /// <summary>
        /// Create new OxThreadExceptionEventArgs
        /// </summary>
        public OxThreadExceptionEventArgs(ThreadExceptionEventArgs args)
        {
            // Not null-checked; a null argument fails only when Exception is read.
            this.args = args;
        }

        public Exception Exception
        {
            get { return args.Exception; }
        }
    }
}
