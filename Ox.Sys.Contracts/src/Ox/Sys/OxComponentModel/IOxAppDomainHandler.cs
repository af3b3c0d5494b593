/*
 * Defines a disposable handler that receives application-domain lifecycle notices through
 * Initialize and Finalize, each given the sender object.
 */
using System;

namespace Ox.Sys.OxComponentModel {
  /// <summary>
  /// Defines a handler component interface.
  /// </summary>
  /// <remarks>
  /// the main goal of this interface is to receive and manage event
  /// on application domain object.
  /// </remarks>
  public interface IOxAppDomainHandler : IDisposable {

    void Initialize(Object sender);
    void Finalize(Object sender);
  } // end interface IOxAppDomainHandler
} // end namespace Ox.Sys.OxComponentModel
