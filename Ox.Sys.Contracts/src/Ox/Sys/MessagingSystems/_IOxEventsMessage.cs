/*
 * Declares four listener events. All use MessageListenerHandler, so one handler signature serves
 * message, connect, disconnect and error notices.
 */
namespace Ox.Sys.MessagingSystems {

  public interface _IOxEventsMessage {
    event MessageListenerHandler OnMessageListener;
    event MessageListenerHandler OnDisconnect;
    event MessageListenerHandler OnConnect;
    event MessageListenerHandler OnListenerError;
  }
}
