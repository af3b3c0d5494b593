/*
 * Passes a context object, the domain identity and the domain context to system-service
 * installers, and can be disposed.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  internal interface IOxSysServiceContext : IDisposable {

    Object Context { get; }
    IOxIdentityAppDomain AppDomainIdentity { get; }
    IOxAppDomainContext AppDomainContext { get; }

  }
}
