/*
 * Wraps payloads into Ox messages and dispatches them to handlers as a component;
 * OnDispatchMessage passes an IResult to subscribers. BuildMessage, DispatchMessage and
 * CanDispathMessage each select the target by an IMessageTypeInfo, by a handler id string, or, for
 * dispatch, from the message alone. The checks let a caller find out whether a message can be
 * handled before calling DispatchMessage, whose overloads must return a non-null IResult.
 */
namespace Ox.Sys.OxComponentModel {
  using Ox.Sys.OxServices.Contracts;

  using System;
  using System.ComponentModel;

  /// <summary>
  /// Provides a methods and events to dispatch and read OX message.
  /// </summary>
  public interface IOxProxyDispatchMessage :IComponent {

    event DispatchMessageHandler OnDispatchMessage;
    /// <summary>
    /// Enable is read-write, so a caller can switch the component on or off while it is in use.
    /// </summary>
    Boolean Enable { get; set; }

    /// <summary>
    /// Build an Ox message instance wrapping underlying data to send.
    /// </summary>
    /// <param name="messageTypeInfo">messageTypeInfo object that represents type information about underlying message type.</param>
    /// <param name="data">data to send.</param>
    /// <returns>Ox Message</returns>
    Object BuildMessage(IMessageTypeInfo messageTypeInfo, Object data);

    /// <summary>
    /// Build an Ox message instance wrapping underlying data to send.
    /// </summary>
    /// <param name="id">identifier of the handler to call process.</param>
    /// <param name="data">data to send.</param>
    /// <returns>Ox Message</returns>
    Object BuildMessage(String id, Object data);

    /// <summary>
    /// call the dispatching action message based the underlying value type sent by the message.
    /// </summary>
    /// <param name="messageTypeInfo">messageTypeInfo object that represents type information about underlying message type.</param>
    /// <param name="message">object message to dispatch.</param>
    /// <returns>IOxResult that contains informations about the result of the process.
    /// The IOxResult should be not <see langword="null">null</see>.</returns>
    IResult DispatchMessage(IMessageTypeInfo messageTypeInfo, Object message);

    /// <summary>
    /// call the dispatching action message based the underlying value type sent by the message.
    /// </summary>
    /// <param name="message">object message to dispatch.</param>
    /// <returns>IOxResult that contains informations about the result of the process.
    /// The IOxResult should be not <see langword="null">null</see>.</returns>
    IResult DispatchMessage(Object message);

    /// <summary>
    /// Call the dispatching method based on the priority given by the underlying message type.
    /// </summary>
    /// <param name="id">identifier of the handler to call process.</param>
    /// <param name="message">object message to dispatch.</param>
    /// <returns>IOxResult to get informations about the result of the process.</returns>
    IResult DispatchMessage(String id, Object message);

    /// <summary>
    /// These overloads mirror DispatchMessage, taking a raw message, a handler id or an
    /// IMessageTypeInfo, so a caller can test with the same key it will dispatch with.
    /// </summary>
    Boolean CanDispathMessage(Object message);
    Boolean CanDispathMessage(String id);
    Boolean CanDispathMessage(IMessageTypeInfo messageTypeInfo);
  }
}
