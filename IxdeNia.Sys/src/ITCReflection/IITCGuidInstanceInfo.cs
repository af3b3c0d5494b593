using System;

namespace IxdeNia.Sys.ITCReflection
{
    /// <summary>
    /// Runtime information identified by a Guid.
    /// </summary>
    public interface IITCGuidInstanceInfo<IT> : IITCUnicInstanceInfo<Guid, IT>, IITCIdGuid<IT>
        where IT : IITCGuidInstanceInfo<IT>
    {
    }
}
