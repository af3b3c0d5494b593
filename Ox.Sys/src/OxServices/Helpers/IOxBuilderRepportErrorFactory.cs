/*
 * Disposable factory giving an error report builder for an exception.
 */
using System;

namespace Ox.Sys.OxServices.Helpers
{
    public interface IOxBuilderRepportErrorFactory : IDisposable
    {
        IOxBuilderRepportError GetRepport(Exception error);
    }
}
