/*
 * Supplies the services for a domain. Two flags choose automatic and system installation, and two
 * methods return the system proxies and plain services for an identity.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  /// <summary>
  /// Provides the services to install in an application domain.
  /// </summary>
  internal interface IOxControlerAddServices : IOxObject {

    Boolean AutoInstallServices { get; }
    Boolean InstallSysServices { get; }
    IOxProxyServiceType[] GetSysServices(IOxIdentityAppDomain identityAppDomain);
    Object[] GetServices(IOxIdentityAppDomain identityAppDomain);
  }
}
