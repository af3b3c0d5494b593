using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// A service of the framework, created by the service factory.
    /// </summary>
    public interface IOxService : IITCService
    {
    }

    /// <summary>
    /// A factory of the framework.
    /// </summary>
    public interface IOxFactory : IDisposable
    {
    }

    /// <summary>
    /// A factory of entities.
    /// </summary>
    public interface IOxEntityFactory : IOxFactory
    {
    }

    /// <summary>
    /// A virtual web method: another name for a real web method, with its own flags and version.
    /// </summary>
    public interface IOxWSVirtualMethodInfos : _IOxWSInfo, IOxIdMethodInfo
    {
    }
}
