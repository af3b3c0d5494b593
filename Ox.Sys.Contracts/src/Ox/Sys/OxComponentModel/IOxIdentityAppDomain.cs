/*
 * Identifies an application domain. Root and Owner have the same type, so identities can link
 * upward; it also carries an assembly Guid, a friendly name, an entry-domain flag, the entry
 * assembly name, a plug-in flag and a Position.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using System;
  using System.Reflection;

  /// <summary>
  /// Represents an identity of the object service IOxAppDomain associated to an application
  /// domain.
  /// </summary>
  public interface IOxIdentityAppDomain : IITCBaseMarshalByRefObject {
    Guid AssemblyId { get; }
    IOxIdentityAppDomain Root { get; }
    IOxIdentityAppDomain Owner { get; }
    String FriendlyName { get; }
    Boolean IsEntryAppDomain { get; }
    AssemblyName EntryAssemblyName { get; }
    Boolean IsPlugIn { get; }
    Int32 Position { get; }
  } //end interface IOxIdentityAppDomain
} //end namespace Ox.Sys.OxComponentModel
