/*
 * Holds the proxy for one service in a domain. It is declared over its IOxInfosServiceComponent
 * description and can be cloned; it exposes the owning domain identity, the remote-instance and
 * ManageInstance flags, and GetService for the instance itself.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.ITCReflection;
  using IxdeNia.Sys.Interfaces;

  using System;

  /// <summary>
  /// Provides a service proxy  holder. This component quickly access to the service
  /// downloaded in app domain proxy.
  /// </summary>
  public interface IOxProxyServiceType : IITCIdInstance<IOxInfosServiceComponent, IOxProxyServiceType>, IOxObject, IITCloneable<IOxProxyServiceType> {

    IOxIdentityAppDomain IdentityAppDomain { get; }

    /// <summary>
    /// Check if the underlying object is an proxy instance.
    /// </summary>
    Boolean IsRemoteInstance { get; }

    Boolean ManageInstance { get; }

    /// <summary>
    /// Gets the service instance.
    /// </summary>
    Object GetService();
  }
}
