/*
 * Defines the client side of messaging. It joins the general messaging system with both event
 * interfaces and adds the server identity, the listening state, and connect, disconnect and send
 * operations. The client raises its message, connect, disconnect and error notices through the
 * events it inherits, so subscribers attach there rather than on this interface.
 */
namespace Ox.Sys.MessagingSystems {
  using System;

  /// <summary>
  /// Provides a service of bidirectional messaging communication on channel for a server and client system.
  /// </summary>
  /// <remarks>
  /// This interface is used to create an object service provider that can be used:
  /// To create an object client to open a connection to a host system.
  /// To provide a service to server system listener to allow communication.
  /// </remarks>
  public interface _IOxClient : IOxMessagingSystem, IOxEventsMessage, _IOxEventsMessage {

    /// <summary>
    /// Gets the identity of messaging server.
    /// </summary>
    /// <value>Returns the name of server that the object client instance connects with.</value>
    IOxIdentityMessaging ServerIdentity { get; }
    /// <summary>
    /// Gets the listening state of the object client.
    /// </summary>
    /// <value>Returns the listening state of the object client instance with the server system.</value>
    OxStateListener State { get; }
    /// <summary>
    /// Connected is a two-valued flag beside State. Only State, with its three OxStateListener
    /// values, can tell WaitConnection from Disconnect.
    /// </summary>
    Boolean Connected { get; }

    /// <summary>
    /// Connect the client service to the server system.
    /// </summary>
    void Connect();
    /// <summary>
    /// Disconnect this instance of the object client with the networking system.
    /// </summary>

    void Disconnect();
    /// <summary>
    /// Sends a message on the server system by the object client.
    /// service should receive.
    /// </summary>
    /// <param name="data">An object that must be sent to server system  via the object  client.</param>
    void SendMessage(Object data);
  }
}
