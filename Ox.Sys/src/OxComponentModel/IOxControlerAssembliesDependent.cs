/*
 * IITCSyncClasse contract that lists dependent assemblies, exposes the provider used to search for
 * them, and validates them for a plug-in file, identity and loader setup.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
    public interface IOxControlerAssembliesDependent : IITCSyncClasse
    {
        IITCAssemblySearchProvider AssemblySearchProvider { get; }

        IOxAssemblyDependentInfo[] GetDependentAssemblies();
        IResult ValidateDependencyAssemblies(IOxIdentityAppDomain identity, String filePlugIn, IOxPlugInLoaderSetup setup);
    }
}
