namespace Ox.Sys.OxComponentModel.OxPlugIn {
  using System.Reflection;

  /// <summary>
  /// Provides methods to get information about a specified plug-in assembly.
  /// </summary>
  public interface IOxBuilderPlugInServices {

    /// <summary>
    /// Gets an array of nodes that represents menu group information to build IOxTreeCommandId.
    /// </summary>
    /// <param name="plugInAssembly">plug-in assembly.</param>
    /// <returns>
    /// Return an array containing command id information.
    /// </returns>
    IOxCommandIdInfo[] GetRootMenuGroup(Assembly plugInAssembly);

    /// <summary>
    /// Retrieves informations on a given plug-in assembly.
    /// </summary>
    /// <param name="plugInAssembly">plug-in assembly.</param>
    /// <returns>
    /// Return an array containing command id information on the plug-ins that are defined
    /// in the assembly.
    /// </returns>
    IOxPlugInInfo[] GetPlugInfo(Assembly plugInAssembly);
  }
}
