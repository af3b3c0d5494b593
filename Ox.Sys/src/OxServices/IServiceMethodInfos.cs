/*
 * Service method metadata: identifier, service and method names, return type, invoking handler,
 * and sync or async mode.
 */
using System;

namespace Ox.Sys.OxServices
{
    public interface IServiceMethodInfos
    {
        Int32 Identifier { get; }

        String NameService { get; }

        String NameMethod { get; }

        Type ReturnType { get; }

        CallMethodServiceHandler MethodHandler { get; }

        ServiceMethodAppeal MethodAppeal { get; }

    }
}
