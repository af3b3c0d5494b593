namespace Ox.Sys.OxComponentModel {
  using Ox.Sys.OxServices.Contracts;

  using System;

  /// <summary>
  /// Represents the delegate method for the event OnDispatchMessage.
  /// </summary>
  /// <param name="sender">An event source object.</param>
  /// <param name="result">IOxResult.</param>
  public delegate void DispatchMessageHandler(Object sender,IResult  result);
}
