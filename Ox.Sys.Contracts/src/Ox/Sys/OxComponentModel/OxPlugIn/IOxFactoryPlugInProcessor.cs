namespace Ox.Sys.OxComponentModel.OxPlugIn {
  /// <summary>
  /// Represents a method to create the plug-in processor.
  /// </summary>
  public interface IOxFactoryPlugInProcessor {

    /// <summary>
    /// Create a new instance of IOxPlugInProcessor.
    /// </summary>
    /// <param name="plugIn">plug-in that represents the IOxPlugInProcessor.</param>
    /// <returns>instance IOxPlugInProcessor.</returns>
    IOxPlugInProcessor NewPlugInProcessor(IOxPlugIn plugIn);
  } // end interface
} // end namespace
