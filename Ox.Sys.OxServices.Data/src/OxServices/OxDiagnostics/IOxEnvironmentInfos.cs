/*
 * Read-only facts about the running machine and environment: machine identity, a production flag,
 * the environment name and server kind, and the compilation mode. It also has separate debug and
 * tracing flags for Ox and in general.
 */
using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxDiagnostics
{
    public interface IOxEnvironmentInfos 
    {
        Int32 MachineId { get; }
        String MachineName { get; }
        Boolean IsProd { get; }
        String EnvironmentName { get; }
        OxEnvironmentServer Environment { get; }
        String CompilationMode { get; }
        Boolean OxDebugMode { get; }
        Boolean DebugMode { get; }
        Boolean OxTracingMode { get; }
        Boolean TracingMode { get; }

    }
}
