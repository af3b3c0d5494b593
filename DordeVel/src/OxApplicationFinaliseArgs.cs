using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace DordeVel
{
    /// <summary>
    /// Args passed at application finalisation; they hold the reason recorded for the shutdown.
    /// </summary>
    [Serializable]
    internal sealed class OxApplicationFinaliseArgs : OxApplicationArgs
    {
        private IResult shutdownReason;
        internal OxApplicationFinaliseArgs()
        {
        }
        internal OxApplicationFinaliseArgs(IResult result, IResult shutdownReason)
            : base(result)
        {
            this.shutdownReason = shutdownReason;
        }

        /// <summary>
        /// simply not implemented in this case ..
        /// </summary>
        /// <param name="reason">null or not, simply not implemented ...</param>
        public override void Shutdown(IResult reason)
        {
            throw new OxNotImplementedException();
        }
        public override IResult GetShutdownReason()
        {
            return shutdownReason;
        }
        /// <summary>
        /// A null reason means no forced shutdown; the parameterless constructor always yields
        /// false.
        /// </summary>
        public override bool ForceShutdown
        {
            get
            {
                // true if shutdown reason is not null ..
                return shutdownReason != null;
            }
        }
    }
}
