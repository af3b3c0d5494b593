namespace Ox.Sys.MessagingSystems {
  using System;

  /// <summary>
  /// Represents the status code of listening of a message by the object of type
  /// IOxClientMessaging.
  /// </summary>
  [global::System.Serializable]
  public enum OxStateListener {
    /// <summary>
    /// Indicates that state is Connected.
    /// </summary>
    Connected = 0,
    /// <summary>
    /// Indicates that state is Disconnected.
    /// </summary>
    Disconnect,
    /// <summary>
    /// Indicates that state is  WaitConnection.
    /// </summary>
    WaitConnection
  } //end enum OxStateListener

}//end namespace Ox.Sys.MessagingSystems
