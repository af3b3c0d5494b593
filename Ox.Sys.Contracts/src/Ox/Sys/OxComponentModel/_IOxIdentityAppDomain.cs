/*
 * Internal view of a domain identity that adds access to its AppDomain, its owning identity, and a
 * way to set an assembly Guid.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.ITCReflection;

  using System;

  internal interface _IOxIdentityAppDomain : IOxIdentityAppDomain, IITCIdInstance<String, _IOxIdentityAppDomain>, IOxProxyServiceProvider, IxdeNia.Sys.Interfaces.IITCObject {

    AppDomain GetAppDomain();
    _IOxIdentityAppDomain _Owner { get; }
    void SetAssemblyID(Guid assemblyId);
  }

}
