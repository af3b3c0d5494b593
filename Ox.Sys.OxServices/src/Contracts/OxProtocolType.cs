using IxdeNia.Sys.Utils;
using System;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent an enumeration of Protocol WS supprt
    /// </summary>
    [Serializable()]
    public enum OxProtocolType
    {
        /// <summary>
        /// This is the value of an unset field, since 0 is the enum default.
        /// </summary>
        Undefined = 0,
        REST = 1,
        SOAP = 2,
        Assembly = 3
    }
}
