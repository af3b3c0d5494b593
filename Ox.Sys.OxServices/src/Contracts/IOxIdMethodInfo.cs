using System;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Function of WebServices has multiple identifiers.
    /// </summary>
    public interface IOxIdMethodInfo : IDisposable
    {
        /// <summary>
        /// Represent IOxWSMethodInfos.
        /// </summary>
        IOxWSMethodInfos WSMethodInfos { get; }

        /// <summary>
        /// Functions groupe identifier
        /// </summary>
        int OxGroupId { get; }

        /// <summary>
        /// Security identifier of function
        /// </summary>
        int OxId { get; }

        /// <summary>
        /// Service identifier of function.
        /// </summary>
        int Identifier { get; }

        /// <summary>
        /// Filter identifer. ("SID" or "MOD")
        /// </summary>
        string OxIdentifier { get; }
    }
}
