/*
 * Contract for a factory that creates a registry provider bound to a given scheduler provider.
 */
using IxdeNia.Sys.Interfaces;
using System;

namespace Ox.Sys.OxServices.Scheduling
{
    public interface IOxFactoryRegistryProvider: IDisposable, IITCSyncClasse
    {
        IOxRegistryProvider NewRegistryProvider(IOxSchedulerProvider schedulerProvider);
    }
}
