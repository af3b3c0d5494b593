namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using System;

  /// <summary>
  /// Represents the delegate method of the events raised on the nodes of a IOxTreeCommandId.
  /// </summary>
  public delegate void CommandIdNodeHandler(Object sender, IOxCommandIdNodeArgs args);
}
