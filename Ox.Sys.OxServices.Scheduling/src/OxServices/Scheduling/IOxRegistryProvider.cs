using System.Reflection;
using IxdeNia.Sys.Interfaces;
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    /// <summary>
    /// Defined the interface of the registry provider runtime schedul task
    /// </summary>
    public interface IOxRegistryProvider: IDisposable, IITCSyncClasse
    {
        /// <summary>
        /// Tasks declared by the assembly given in AssemblyRef.
        /// </summary>
        IOxScheduleTask[] GetRegisterTasks();

        Assembly AssemblyRef { get; }
    }
}
