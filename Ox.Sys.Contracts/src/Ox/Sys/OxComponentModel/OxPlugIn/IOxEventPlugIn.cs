/*
 * Exposes two plain EventHandler events for plug-in initialization and finalisation.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using System;

  public interface IOxEventPlugIn {
    event EventHandler OnInitialization;
    event EventHandler OnFinalisation;
  }
}
