namespace Ox.Sys.OxComponentModel.OxPlugIn {
  /// <summary>
  /// Represents arguments of the event OnNewInstancePlugIn in order to receive a instance of
  /// plug-in's informations.
  /// </summary>
  public interface IOxNewInstancePlugInArg {

    /// <summary>
    /// Gets the plug-in informations service.
    /// </summary>
    IOxPlugInInfo PlugInInfo { get; }

    /// <summary>
    /// Instance of plug-in
    /// </summary>
    IOxPlugIn Instance { get; }
  }
}
