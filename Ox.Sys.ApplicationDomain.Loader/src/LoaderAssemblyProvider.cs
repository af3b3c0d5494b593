/*
 * Assembly provider that picks a loading strategy once, at construction, from the plug-in loader's
 * setup and isolation mode, then forwards every IITCAssemblyProvider call unchanged to it.
 * OxPlugInLoader installs an instance as AssemblyUtils.Provider, so calls made through that
 * provider land in the chosen strategy. The strategy field is assigned only in the constructor and
 * never replaced.
 */
using System;
using System.Security.Permissions;
using System.Reflection;

using IxdeNia.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain.Loader
{
  sealed internal class LoaderAssemblyProvider : OxObject , IITCAssemblyProvider
  {
    /// <summary>
    /// Chosen strategy; on every path where the constructor returns, it is a
    /// LoadingFullIsolationAssembly.
    /// </summary>
    IITCAssemblyProvider assemblyProvider;

    public LoaderAssemblyProvider(IOxPlugInLoader pluginLoader)
    {
      // With sharing allowed, only Full isolation gets a strategy; Sharing and NoIsolation throw
      // OxNotImplementedException, and any other mode value throws OxTechnicalException.
      if (pluginLoader.SetupInformation.AllowSharingAssembly)
      {
        switch (pluginLoader.Information.IsolationMode)
        {
          case OxIsolationMode.Full:
            this.assemblyProvider = new LoadingFullIsolationAssembly(pluginLoader);
            break;

          case OxIsolationMode.Sharing:
            throw new OxNotImplementedException(pluginLoader.Information.IsolationMode.ToString());

          case OxIsolationMode.NoIsolation:
            throw new OxNotImplementedException(pluginLoader.Information.IsolationMode.ToString());

          default:
            throw new OxTechnicalException(pluginLoader.Information.IsolationMode.ToString());
        }
      }
      else
      {
        // Without sharing, any mode but Full is refused with SharingAssemblyNotAuthorizedException
        // carrying the application name; Full gets the same strategy as in the sharing branch.
        if (pluginLoader.Information.IsolationMode != OxIsolationMode.Full)
        {
          throw new SharingAssemblyNotAuthorizedException(pluginLoader.SetupInformation.ApplicationName);
        }

        this.assemblyProvider = new LoadingFullIsolationAssembly(pluginLoader);
      }
    }

    public Assembly Load(String assemblyName){ return assemblyProvider.Load(assemblyName); }

    public Assembly Load(AssemblyName assemblyName){ return assemblyProvider.Load(assemblyName); }

    public AssemblyName GetAssemblyName(String assemblyName) { return assemblyProvider.GetAssemblyName(assemblyName); }

    public Assembly GetAssembly(Type assemblyType) { return assemblyProvider.GetAssembly(assemblyType); }

    public Type GetType(String fullNameTypeAndAssembly, Boolean throwOnError, Boolean ignoreCase){return assemblyProvider.GetType(fullNameTypeAndAssembly, throwOnError, ignoreCase); }

    public Type FindTypeInAssembly(Assembly assembly, String typeName, Boolean throwOnError, Boolean ignoreCase) { return assemblyProvider.FindTypeInAssembly(assembly, typeName, throwOnError, ignoreCase); }

    /// <summary>
    /// The ReflectionPermission Assert attribute applies to this wrapper's own method, independent
    /// of any attribute on the method it forwards to.
    /// </summary>
    [ReflectionPermissionAttribute(SecurityAction.Assert, Flags = ReflectionPermissionFlag.NoFlags)]
    public Type GetTypeWithReflectionPermission(string typeString, bool throwOnError, bool ignoreCase) { return assemblyProvider.GetTypeWithReflectionPermission(typeString, throwOnError, ignoreCase); }

    [ReflectionPermissionAttribute(SecurityAction.Assert, Flags = ReflectionPermissionFlag.NoFlags)]
    public Type GetTypeCharge(String typeName, Boolean throwOnError, Boolean ignoreCase){return assemblyProvider.GetTypeCharge(typeName, throwOnError, ignoreCase);}

    public Assembly GetEntryAssembly() { return assemblyProvider.GetEntryAssembly(); }

    public Assembly[] GetAssemblies() { return assemblyProvider.GetAssemblies();}

    public Assembly FindAssembly(AssemblyName in_AssembyName){ return assemblyProvider.FindAssembly(in_AssembyName); }

    public Assembly FindAssembly(String fullNameAssembly){ return assemblyProvider.FindAssembly(fullNameAssembly);}

  }
}
