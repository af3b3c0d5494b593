namespace Ox.Sys.OxComponentModel.OxPlugIn {

  using System.Reflection;

  /// <summary>
  /// Represents a methods to create a plug-in.
  /// </summary>
  public interface IOxFactoryPlugInActionInfo {
    /// <summary>
    /// Create  new instances of IOxPlugInActionInfo from the specified metadata.
    /// </summary>
    /// <param name="service">A Ox plug-in service.</param>
    /// <param name="metaData">custom attribute  provider that is implemented
    /// by a IOxPlugInAction.</param>
    /// <returns>An array of IOxPlugInActionInfo define the action info attribute of the 
    /// plug-in .</returns>
    IOxPlugInActionInfo[] GetPlugInActionInfo(IOxPlugInServices service, ICustomAttributeProvider metaData);
  }

}
