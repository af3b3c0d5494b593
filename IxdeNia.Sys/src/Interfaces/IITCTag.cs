/*
 * Disposable, synchronised holder of a Tag object; setting it takes a lock object alongside the
 * value.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Interfaces
{
    public interface IITCTag
        : IDisposable, IITCSyncClasse
    {
        void SetTag(object instanceLock, object tag);
        object Tag { get; }
    }
}
