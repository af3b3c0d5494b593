/*
 * Exposes four plain EventHandler events for a domain component: initialization, finalization,
 * stop and run.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  /// <summary>
  /// Represents the events of a component living in an application domain.
  /// </summary>
  public interface IOxEventAppDomainComponent {

    event EventHandler OnInitialization;
    event EventHandler OnFinalization;
    event EventHandler OnStop;
    event EventHandler OnRun;
  }
}
