/*
 * Declares an internal contract whose implementers expose a read-only GetContext string.
 */
using System;

namespace Ox.ProxyApplicationServices.RuntimeServices.Contracts
{
    internal interface IOxProxyService
    {
        String GetContext { get; }

    }
}
