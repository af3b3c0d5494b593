/*
 * Builds IOxTreeCommandId trees through seven overloads that draw on three kinds of source:
 * plug-in info arrays with a services object, a plug-in assembly with a services object, or an
 * IOxPlugInLoader. The loader overloads form a two-by-two grid: an optional root IOxCommandIdInfo
 * placed before the loader, crossed with an optional trailing array of additional menu groups. The
 * info-array overloads differ only by an optional menu group array. Every overload returns the
 * same tree type, so callers can switch sources without changing how they read the result.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using global::System.Reflection;

  /// <summary>
  /// Overloads that take IOxPlugInServices take it first. The loader overloads take no services
  /// argument, and IOxPlugInLoader carries its own Service property.
  /// </summary>
  public interface IOxFactoryTreeCommandId {

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="service">plug-in's services component instance.</param>
    /// <param name="plugins">the plug ins informations container to use.</param>
    /// <param name="menuGroup">an array of IOxCommandInfo  to describe a root menu</param>
    /// <returns>
    /// An instance of IOxTreeCommandId to describe the plug-in's group command informations.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxPlugInServices service, IOxPlugInInfo[] plugins, IOxCommandIdInfo[] menuGroup);

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="service">plug-in's services component instance.</param>
    /// <param name="plugins">the plug ins informations container to use.</param>
    /// <returns>
    /// An instance of IOxTreeCommandId to describe the plug-in's group command informations.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxPlugInServices service, IOxPlugInInfo[] plugins);

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="service">plug-in's services component instance.</param>
    /// <param name="plugInAssembly">PlugIn assembly to load</param>
    /// <returns>
    /// An instance of IOxTreeCommandId to describe the plug-in's group command informations.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxPlugInServices service, Assembly plugInAssembly);

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="loader">plug-in's loader.</param>
    /// <returns>
    /// An instance of IOxTreeCommandId to describe the plug-in's group command informations.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxPlugInLoader loader);

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="loader">plug-in's loader.</param>
    /// <param name="additionnalMenuGroup">an array of IOxCommandInfo  to describe a root menu</param>
    /// <returns>
    /// An instance of IOxTreeCommandId to describe the plug-in's group command informations.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxPlugInLoader loader, IOxCommandIdInfo[] additionnalMenuGroup);

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="commandIdInfo">root command Id information.</param>
    /// <param name="loader">plug-in's loader.</param>
    /// <returns>
    /// An instance of IOxTreeCommandId to describe the plug-in's group command informations.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxCommandIdInfo commandIdInfo, IOxPlugInLoader loader);

    /// <summary>
    /// Create an new instance of the IOxTreeCommandId.
    /// </summary>
    /// <param name="commandIdInfo">root command Id information.</param>
    /// <param name="loader">plug-in's loader.</param>
    /// <param name="additionnalMenuGroup">an array of IOxCommanInfo to describe a root menu</param>
    /// <returns>
    /// An instance of IOxTreeCommandId that describes the command Id informations retrieved from
    /// plug-in's loader.
    /// </returns>
    IOxTreeCommandId NewTreeCommandId(IOxCommandIdInfo commandIdInfo, IOxPlugInLoader loader, IOxCommandIdInfo[] additionnalMenuGroup);
  }
}
