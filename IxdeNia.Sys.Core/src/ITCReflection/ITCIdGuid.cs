/*
 * Sealed concrete form of the Guid identity base that opens its three constructors publicly: from
 * a type's GUID, from Guid text, or from a Guid.
 */
using System;
using System.Xml.Serialization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Id={Id};")]
    public sealed class ITCIdGuid<IT> : AbstractIdGuid<IT>, IITCIdGuid<IT>
        where IT : IITCIdGuid<IT>
    {
        public ITCIdGuid(System.Type type)
            : base(type)
        {
        }

        public ITCIdGuid(string uid)
            : base(uid)
        {
        }

        public ITCIdGuid(System.Guid uid)
            : base(uid)
        {
        }
    }
}
