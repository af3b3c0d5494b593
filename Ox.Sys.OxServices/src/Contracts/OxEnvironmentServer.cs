using IxdeNia.Sys.Utils;
using System;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent the exectution environement identification. It is integrated into the
    /// definition model CMC
    /// </summary>
    /// <mprivate>
    [Serializable()]
    public enum OxEnvironmentServer
    {
        /// <summary>
        /// Not server is used
        /// </summary>
        [EnumDescription("Local")]
        Local = 2,
        /// <summary>
        /// Is a sandBox Server
        /// </summary>
        [EnumDescription("SandBox")]
        SandBox = 0,
        /// <summary>
        /// Is an Ox Server Production
        /// </summary>
        [EnumDescription("Production")]
        Production = 1,
        /// <summary>
        /// No determined
        /// </summary>
        [EnumDescription("Unknown")]
        Unknown = -1
    }
}
