namespace Ox.Sys.OxComponentModel.OxPlugIn {
  /// <summary>
  /// Represents the event macros of a IOxPlugInInfo instance.
  /// </summary>
  public interface IOxEventPlugInInfo {
    /// <summary>
    /// Occurs when an instance of plug-in is require.
    /// </summary>
    /// <remarks>
    /// plug-ins are defined with the attribute IOxComponentAttribute
    /// and must to implement the interface IOxPlugIn.
    /// plug-in's are remotable in the application's object model.
    /// </remarks>
    event NewInstancePlugInHandler OnNewInstancePlugIn;
  }//end interface IOxEventPlugInInfo

}//end namespace Ox.Sys.OxComponentModel.OxPlugIn
