/*
 * Combines the error and lifecycle events with the service-provider accessor for one application
 * domain. It adds identity, the debug and scheduler flags, the launch mode, a configuration
 * wrapper, entry and dependent assembly lookup, and a slot for a thread-exception proxy.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Config;
  using IxdeNia.Sys.Module;

  using Ox.Sys.OxSecurity;

  using System;
  using System.Reflection;

  /// <summary>
  /// Provides methods to manage all technical aspects, asyncronous support
  /// , event model and service provider, of  object model's .
  /// </summary>
  public interface IOxAppDomainContext : IOxAppDomainContextEvents, IOxProxyServiceProvider {

    /// <summary>
    /// IdentityAppDomain is the IOxIdentityAppDomain of the domain this context serves.
    /// </summary>
    IOxIdentityAppDomain IdentityAppDomain { get; }

    /// <summary>
    /// Return the value indicating the debug mode activated.
    /// </summary>
    bool Debug { get; }

    /// <summary>
    /// Returns the value that indicates activation of the task scheduler of Ox library.
    /// </summary>
    bool StartScheduler { get; }

    /// <summary>
    /// Gets the mode of launches session given to this application domain .
    /// </summary>
    DataPlugModeEnum DataPlugMode { get; }

    /// <summary>
    /// Check if  the application invoke is laucnh under policy CAS "file transfert" and wheter or not is launched
    /// rom the system explorer shell.
    /// </summary>
    Boolean IsXCopySite { get; }

    /// <summary>
    /// Application context.
    /// </summary>
    Object Context { get; }

    /// <summary>
    /// Get Ox Assembly informations.
    /// </summary>
    Assembly GetEntryAssembly();

    /// <summary>
    /// Gets the wrapper of configuration manager.
    /// </summary>
    IWrapperConfigManager ConfigManger { get; }

    /// <summary>
    /// Get the application id provider.
    /// </summary>
    IOxAppIdProvider GetAppIdProvider();

    /// <summary>
    /// Returns the dependent assemblies as an array of IITCInfosFileAssembly descriptions.
    /// </summary>
    IITCInfosFileAssembly[] GetDependentAssemblies();

    /// <summary>
    /// Install and Uninstall form a pair. Uninstall takes no argument, so it works on whatever the
    /// context recorded at install time rather than on a proxy the caller names.
    /// </summary>
    void InstallThreadExceptionProxy(IOxThreadExceptionProxy proxy);
    void UninstallThreadExceptionProxy();

  } //end interface 
} //end namespace Ox.Sys.OxComponentModel
