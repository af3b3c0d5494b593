namespace Ox.Sys.OxComponentModel.OxPlugIn {

  /// <summary>
  /// Represents a methods to create a plug-in description.
  /// </summary>
  public interface IOxFactoryPlugInInfo {
    /// <summary>
    /// Create a new immutable plug-in description.
    /// </summary>
    /// <param name="service">A Ox plug-in service.</param>
    /// <param name="cmdId">command id of the plug-in.</param>
    /// <returns> A new plug-in description.</returns>
    IOxPlugInInfo NewPlugInInfo(IOxPlugInServices service, IOxCommandId cmdId);
  }

}
