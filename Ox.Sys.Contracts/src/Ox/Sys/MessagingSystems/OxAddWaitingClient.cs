namespace Ox.Sys.MessagingSystems {

  /// <summary>
  /// Represents the mode of the wait connection automaticaly symbolise by OxAddWaitingClient.Automatic
  /// or manualy symbolise by OxAddWaitingClient.Manual.
  /// </summary>
  public enum OxAddWaitingClient {
    /// <summary>
    /// automatic mode
    /// </summary> 
    Automatic = 0x1,
    /// <summary>
    /// manual mode
    /// </summary>
    Manual
  }// end enum OxAddWaitingClient

} // end namespace Ox.Sys.MessagingSystems
