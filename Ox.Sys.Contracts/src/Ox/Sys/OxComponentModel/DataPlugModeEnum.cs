/*
 * Lists the session connection modes used when loading plug-ins. Only AdvancedMode has an explicit
 * value, 0, so QuickConnect is 1 and Disabled is 2.
 */
namespace Ox.Sys.OxComponentModel {
  /// <summary>
  /// Represents the mode of connexion on server where the plug-in will be load.
  /// </summary>
  public enum DataPlugModeEnum {
    AdvancedMode = 0,
    /// <summary>
    /// Activate the client to run its own session without reading the session file.
    /// </summary>
    QuickConnect,
    /// <summary>
    /// No plug-in mode: a plug-in component must then declare its forms.
    /// </summary>
    Disabled,
    /// <summary>
    /// These members follow Disabled and take values 3 through 12 in order, so inserting a member
    /// earlier shifts every value after it.
    /// </summary>
    File, ValnetiaDataPlug, Connector, NoSoftwareOffered, Connected, SyncCloudCloud, PrivateQuickConnect, Normal, Test, SyncCloudLocal
  }
}
