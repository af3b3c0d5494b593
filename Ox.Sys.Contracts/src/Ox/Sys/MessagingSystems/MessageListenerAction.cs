/*
 * Lists the listener events reported to handlers. Each value is fixed explicitly from 0 to 5, so
 * the serialized numbers stay stable if members are reordered.
 */
namespace Ox.Sys.MessagingSystems {
  using System;

  /// <summary>
  /// Represents an action that occurs on a message listener.
  /// </summary>
  [global::System.Serializable]
  public enum MessageListenerAction {
    ReceivedMessage = 0,
    SentMessage = 1,
    Started = 2,
    Stopped = 3,
    Disconnect = 4,
    Connect = 5
  }//end enum MessageListenerAction

}//end namespace Ox.Sys.MessagingSystems
