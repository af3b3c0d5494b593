/*
 * Describes a plug-in: its services, actions, concrete plug-in Type and an autoload flag.
 * NewInstancePlugIn creates an instance, and OnNewInstancePlugIn comes from IOxEventPlugInInfo.
 */
namespace Ox.Sys.OxComponentModel.OxPlugIn {
  using System;

  /// <summary>
  /// Represents a description of plug in command and the information about the plug-in. 
  /// </summary>
  public interface IOxPlugInInfo : IOxCommandIdInfo, IOxEventPlugInInfo {

    IOxPlugInServices Service { get; }
    IOxPlugInActionInfo[] Actions { get; }
    Type PlugInType { get; }

    /// <summary>
    /// Get boolean that indicated if the plug-in selected is automaticly loaded.
    /// </summary>
    Boolean AutoLoad { get; }

    /// <summary>
    /// Create new instance of plug-in.
    /// </summary>
    IOxPlugIn NewInstancePlugIn();
   
  }
}
