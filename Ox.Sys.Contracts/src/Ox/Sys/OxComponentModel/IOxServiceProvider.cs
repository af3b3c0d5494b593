/*
 * Holds services in a container keyed by contract Type. GetService returns the instance, or null
 * when none exists, either from the container as a whole or for a given domain identity. Contains,
 * IsCrossDomain and GetInfosService answer questions about a service type without fetching the
 * instance, which lets callers check presence or sharing mode first. The interface derives from
 * IITCBaseMarshalByRefObject, in line with domain identities and service descriptions, so these
 * lookups are made through one provider shared across domains.
 */
namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using System;

  /// <summary>
  /// Provides a container service object.
  /// </summary>
  public interface IOxServiceProvider : IITCBaseMarshalByRefObject {
    /// <summary>
    /// Gets the instance of the service for a given contract type.
    /// </summary>
    /// <param name="serviceType">a contract type of the service.</param>
    /// <returns>
    /// Returns the service instance with the specified type if exit;
    /// otherwise null.</returns>
    /// <exception cref="System.ArgumentException"><br>serviceType</br> is not defined as
    /// contract type. The OxAppDomain need a specified contract type.</exception>
    Object GetService(Type serviceType);
    /// <summary>
    /// Gets the instance of the service for a given contract type.
    /// </summary>
    /// <param name="serviceType">a service type to get.</param>
    /// <param name="identityAppDomain">the application id of app domain.</param>
    /// <returns>
    /// Returns the service instance with the specified type if exit;
    /// otherwise null.</returns>
    Object GetService(Type serviceType, IOxIdentityAppDomain identityAppDomain);
    /// <summary>
    /// Indicates whether this instance contains a download module with the specified type.
    /// </summary>
    /// <returns> <br>true</br> if a module with the specified type belong to
    ///           this instance; otherwise, <br>false</br></returns>
    Boolean Contains(Type serviceType);
    /// <summary>
    /// Indicates whether the service is defined as crossdomain.
    /// </summary>
    /// <returns> <br>true</br> if service of type contract have defined  mode <br>Single</br>;
    /// otherwise, <br>false</br></returns>
    Boolean IsCrossDomain(Type serviceType);

    /// <summary>
    /// Returns the IOxInfosServiceComponent for a type. That description carries the contract type
    /// plus the cross-domain and system-service flags, the first of which is also reported directly
    /// by IsCrossDomain.
    /// </summary>
    IOxInfosServiceComponent GetInfosService(Type serviceType);
  } // end interface IOxServiceProvider
}//end namespace Ox.Sys.OxComponentModel
