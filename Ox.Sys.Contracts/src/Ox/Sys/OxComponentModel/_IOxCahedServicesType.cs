/*
 * Caches IOxProxyServiceType entries: add, remove, look up by service Type, and test membership.
 */
using IxdeNia.Sys.Interfaces;
namespace Ox.Sys.OxComponentModel {
  internal interface _IOxCahedServicesType : IITCSyncClasse {

    void AddProxyServiceType(IOxProxyServiceType proxyService);
    void RemoveProxyServiceType(IOxProxyServiceType proxyService);
    IOxProxyServiceType GetProxyServiceType(System.Type typeOfService);
    bool Contains(System.Type serviceType);

  }
}
