/*
 * Disposable pairing of an exception with its report text.
 */
using System;

namespace Ox.Sys.OxServices.Helpers
{
    public interface IOxRepportError : IDisposable
    {
        Exception Error { get; }
        String Report { get; }
    }
}
