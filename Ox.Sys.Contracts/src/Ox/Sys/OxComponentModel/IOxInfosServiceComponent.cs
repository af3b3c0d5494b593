namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using System;

  
  /// <summary>
  /// Represents informations of a service component to be shardded across application domain
  /// boundaries.
  /// </summary>
  public interface IOxInfosServiceComponent : IITCBaseMarshalByRefObject, IITCloneable<IOxInfosServiceComponent> {
    /// <summary>
    /// Gets the type identity of the contract implemented by the service.
    /// </summary>
    Type TypeOfContract { get; }
    /// <summary>
    /// Check if the instance of the service for this contract must be unique.
    /// </summary>
    /// <returns>True if <br>Single</br> is defined in Ox.Behavior.InstanceMode ;otherwise false</returns>
    Boolean IsCrossDomain { get; }
    /// <summary>
    /// Check if the service is declared as system service.
    /// </summary>
    Boolean IsSystemService { get; }
  }
}
