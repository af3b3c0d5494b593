namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using System;

  /// <summary>
  /// Provides a container to service to cast in the app domain proxy.
  /// </summary>
  /// <remarks>
  /// <note>
  /// the access modifier of the methods defined for this interface only provides the access to the
  /// intrinsic runtime, an application object should not call these methods.
  /// </note>
  /// Ox object model allow to provide a setter mechanism  in order to manage the service to download in the container
  /// service of the app domain proxy. Normally the access modifier of the methods decalred by this interface are public
  /// but this is rendered <br>internal</br>.
  /// </remarks>
  public interface IOxSetServiceProvider : IITCSyncClasse, IDisposable {
    /// <summary>
    /// Call by runtime proxy service provider setter  to set the service in the container
    /// service of the app domain  proxy. The service download in this container are the
    /// root services and  the access control is defined to the OX action domain. Without
    /// no permission, the access to the service is "NONE". With permission to setter, the service are immediatly
    /// visible for the local root services.
    /// </summary>
    ///<param name="service">service to set.</param>
    ///<param name="identityAppDomain">the application id of app domain.</param>

    void SetService(Object service, IOxIdentityAppDomain identityAppDomain);

    /// <summary>
    /// Call to remove the service instance of a specified type of a service instance already define.
    /// </summary>
    /// <param name="typeOfService">type of the service instance to download.</param>
    /// <param name="identityAppDomain">the application id of app domain.</param>
    void RemoveService(Type typeOfService, IOxIdentityAppDomain identityAppDomain);
  } // end interface IOxSetServiceProvider

}//end namespace Ox.Sys.OxComponentModel
