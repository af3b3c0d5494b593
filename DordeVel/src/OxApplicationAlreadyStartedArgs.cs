using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace DordeVel
{
    /// <summary>
    /// Args for an application that is already started: no shutdown reason, and shutdown always
    /// forced.
    /// </summary>
    [Serializable]
    internal sealed class OxApplicationAlreadyStartedArgs : OxApplicationArgs
    {
        internal OxApplicationAlreadyStartedArgs()
        {
        }
        internal OxApplicationAlreadyStartedArgs(IResult result)
            : base(result)
        {
        }

        /// <summary>
        /// simply not implemented in this case ..
        /// </summary>
        /// <param name="reason">null or not, simply not implemented ...</param>
        public override void Shutdown(IResult reason)
        {
            // Calling Shutdown always throws, so callers must read ForceShutdown instead.
            throw new OxNotImplementedException();
        }
        public override IResult GetShutdownReason()
        {
            return null;
        }
        public override bool ForceShutdown
        {
            get
            {
                // always true !
                return true;
            }
        }
    }
}
