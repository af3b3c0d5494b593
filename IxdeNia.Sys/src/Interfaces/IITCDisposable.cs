using System;

namespace IxdeNia.Sys.Interfaces
{
    /// <summary>
    /// Marker type with no members beyond IDisposable.
    /// </summary>
    public interface IITCDisposable : IDisposable 
    {
    }
}
