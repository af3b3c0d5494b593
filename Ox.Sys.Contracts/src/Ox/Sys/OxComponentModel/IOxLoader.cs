/*
 * Loads and runs a domain component. Run and Stop each take a domain identity, and IsRunning
 * exposes the running flag.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.ITCReflection;
  using IxdeNia.Sys.Interfaces;

  using System;

  /// <summary>
  /// Represent the app domain proxy.
  /// </summary>
  public interface IOxLoader : IOxAppDomainComponent, IITCIdInstance<IOxIdentityAppDomain, IOxLoader> {

    Boolean IsRunning { get; }
    void Run(IOxIdentityAppDomain identity);
    void Stop(IOxIdentityAppDomain identity);
  }

}
