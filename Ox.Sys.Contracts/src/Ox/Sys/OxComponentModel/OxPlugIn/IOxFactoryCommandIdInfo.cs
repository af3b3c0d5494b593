namespace Ox.Sys.OxComponentModel.OxPlugIn {

  /// <summary>
  /// Represents a methods to create a command id description.
  /// </summary>
  public interface IOxFactoryCommandIdInfo {

    /// <summary>
    /// Created en empty IOxCommandInfo.
    /// </summary>
    /// <param name="service">plug-in's services component instance</param>
    /// <returns>IOxCommandIdInfo instance.</returns>
    IOxCommandIdInfo NewEmptyCommandIdInfo(IOxPlugInServices service);
  } // end interface
}
