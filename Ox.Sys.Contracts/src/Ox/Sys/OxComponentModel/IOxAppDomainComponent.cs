/*
 * Sets the base contract for components tied to an application domain: an instance Guid, the
 * identity context, and paired Initialization and Finalization calls that each take that identity.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using System;

  /// <summary>
  /// Represents a component living in an application domain.
  /// </summary>
  public interface IOxAppDomainComponent : IITCBaseMarshalByRefObject, IITCSyncClasse {

    Guid InstanceId { get; }
    IOxIdentityAppDomain IdentityContext { get; }
    void Initialization(IOxIdentityAppDomain identity);
    void Finalization(IOxIdentityAppDomain identity);
  }
}
