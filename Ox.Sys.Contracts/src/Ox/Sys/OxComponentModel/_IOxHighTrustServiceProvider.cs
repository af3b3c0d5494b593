/*
 * Sets and removes service proxies. Removal takes a proxy, a type with a domain identity, or a
 * service object with a domain identity; GetProxy looks a proxy up by type.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  internal interface _IOxHighTrustServiceProvider {

    void SetService(IOxProxyServiceType proxyService);
    void RemoveService(IOxProxyServiceType proxyService);
    void RemoveService(Type serviceType, IOxIdentityAppDomain identityAppDomain);
    void RemoveService(Object service, IOxIdentityAppDomain identityAppDomain);
    Boolean Contains(Type serviceType, IOxIdentityAppDomain identityAppDomain);
    IOxProxyServiceType GetProxy(Type typeOfService);
  }
}
