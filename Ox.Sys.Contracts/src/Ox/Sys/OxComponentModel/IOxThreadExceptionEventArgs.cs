namespace Ox.Sys.OxComponentModel {

  using IxdeNia.Sys.Interfaces;

  using System;

  /// <summary>
  /// Represents arguments of a exception occurs in the thread.
  /// </summary>
  public interface IOxThreadExceptionEventArgs : IOxObject {
    /// <summary>
    /// Gets the Exception that occurred.
    /// </summary>
    Exception Exception { get; }
  }
}
