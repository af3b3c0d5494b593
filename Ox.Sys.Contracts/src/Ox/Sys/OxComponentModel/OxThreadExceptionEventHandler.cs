namespace Ox.Sys.OxComponentModel {

  using System;

  /// <summary>
  /// Represents the delegate method of  the event <see cref="IOxThreadExceptionProxy.ThreadException"/>.
  /// </summary>
  public delegate void OxThreadExceptionEventHandler(Object sender, IOxThreadExceptionEventArgs e);
}
