/*
 * Creates System.ComponentModel AsyncOperation objects over a SynchronizationContext. It offers
 * Install and Uninstall plus flags for automatic and current installation.
 */
namespace Ox.Sys.OxComponentModel {

  using System;
  using System.ComponentModel;
  using System.Threading;

  /// <summary>
  /// Provides the management of asynchronous operations over a synchronization context.
  /// </summary>
  public interface IOxAsyncOperationManager {

    Boolean AutoInstall { get; }
    AsyncOperation CreateOperation(Object userSuppliedState);
    void Install();
    Boolean IsInstalled { get; }
    SynchronizationContext SynchronizationContext { get; }
    void Uninstall();
  }
}
