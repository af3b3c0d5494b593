namespace Ox.Sys.OxComponentModel.OxPlugIn {

  /// <summary>
  /// Represents a method to create a plug-in instance.
  /// </summary>
  public interface IOxFactoryPlugIn {

    /// <summary>
    /// Create a new instance of plug-in .
    /// </summary>
    /// <param name="plugInInfo">description of plug-in .</param>
    /// <returns> IOxPlugIn describes the plug-in selected.</returns>
    /// <remarks>This method is internal.</remarks>
    IOxPlugIn NewPlugIn(IOxPlugInInfo plugInInfo);
  }
}
