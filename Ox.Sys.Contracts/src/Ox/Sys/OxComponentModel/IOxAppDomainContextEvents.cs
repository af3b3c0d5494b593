/*
 * Defines the error delegate and the event set of an application-domain context. Errors arrive
 * through OxAppDomainErrorHandler with IOxAppDomainErrorArgs, while lifecycle notices use plain
 * EventHandler.
 */
namespace Ox.Sys.OxComponentModel {
  using System;

  /// <summary>
  ///  Represents a methods handler to handle a errors event by the service IOxAppDomain.
  /// </summary>
  /// <remarks>
  /// Each event of type OxAppDomainErrorHandler is handled by a method that returns void
  /// and takes two parameters are sender and args. The sender parameter is object 
  /// that staring the event, generally this it represents the object that stared the event
  /// .The args represents informations already saved on the object of IOxAppDomainErrorArgs
  /// type.This object instance should be considered and read only.
  /// </remarks>
  public delegate void OxAppDomainErrorHandler(Object sender, IOxAppDomainErrorArgs args);

  /// <summary>
  /// Represents the events raised by the service IOxAppDomain.
  /// </summary>
  public interface IOxAppDomainContextEvents {

    /// <summary>
    /// OnError and AsyncOnError share one handler type, so the same method can subscribe to both
    /// the direct and the asynchronous error notice.
    /// </summary>
    event OxAppDomainErrorHandler OnError;
    event OxAppDomainErrorHandler AsyncOnError;
    event EventHandler Initialization;
    event EventHandler Finalization;
    event EventHandler OnStarted;
  }
}
