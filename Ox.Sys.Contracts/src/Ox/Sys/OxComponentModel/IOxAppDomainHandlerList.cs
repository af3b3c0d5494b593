/*
 * Holds the state enum of a domain context and the handler-list contract. The list adds
 * ISupportInitialize bracketing and a SyncRoot object for locking.
 */
namespace Ox.Sys.OxComponentModel {

  using System;
  using System.ComponentModel;

  /// <summary>
  /// OxStateContextAppDomain has the values Unknown 0, Initialized 1 and Finalized 2.
  /// </summary>
  public enum OxStateContextAppDomain {
    /// <summary>
    /// this service have no defined state.
    /// </summary>
    Unknown = 0,
    /// <summary>
    /// This service is initialized.
    /// </summary>
    Initialized = 1,
    /// <summary>
    /// This service is invalid, it cannot be used.
    /// </summary>
    Finalized = 2
  }

  public interface IOxAppDomainHandlerList : IDisposable, ISupportInitialize {

    OxStateContextAppDomain StateContext { get; }
    Boolean AuthorizedHandler { get; }
    Boolean IsSynchronized { get; }
    Object SyncRoot { get; }
  }
}
