/*
 * Defines a listener that combines disposal, both message event sets and an aggregated IResult
 * with state, send, connect and disconnect operations. ISupportInitialize adds BeginInit and
 * EndInit to bracket its setup.
 */
namespace Ox.Sys.MessagingSystems {

  using Ox.Sys.OxServices.Contracts;

  using System;

  /// <summary>
  /// Provides service methods to listen messages and to read messages on channel of a listner.
  /// </summary>
  internal interface _IOxMessageListener : IDisposable, IOxEventsMessage, _IOxEventsMessage, System.ComponentModel.ISupportInitialize, IOxAgregatResult<IResult> {

    /// <summary>
    /// State reports one of three OxStateListener values. A Boolean cannot separate WaitConnection
    /// from Disconnect, so use State for that.
    /// </summary>
    OxStateListener State { get; }
    /// <summary>
    /// Get connection state of this listener service.
    /// </summary>
    Boolean Connected { get; }

    /// <summary>
    /// send a message.
    /// </summary>
    /// <param name="message">message to send.</param>
    void SendMessage(Object message);

    /// <summary>
    /// Connect the listener to a network interface.
    /// </summary>
    void Connect();

    /// <summary>
    /// disconnect this service from the communication network interface.
    /// </summary>
    void Disconnect();
  }

}
