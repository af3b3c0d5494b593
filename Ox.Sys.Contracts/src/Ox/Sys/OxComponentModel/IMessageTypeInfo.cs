/*
 * Describes one message type for dispatch. It pairs a message identity with a handler type and the
 * underlying CLR type, and reports nullability and whether the type is Ox-wrapped or user-defined.
 * DispatchMessage passes a raw message to processing and returns an IResult; DispatcherDefined
 * tells whether such processing exists. ReadMessage and the two Cast overloads turn a raw object
 * into a typed value or into an untyped or typed wrapper, and IsOxMessage lets a caller test a raw
 * object before casting.
 */
namespace Ox.Sys.OxComponentModel {
  using Ox.Sys.OxServices.Contracts;

  using System;

  /// <summary>
  ///  Provides type information about underlying message type.
  /// </summary>
  public interface IMessageTypeInfo {

    /// <summary>
    /// Identity carries the Id string and the TypeOfMessage defined by IOxIdentityMessage.
    /// </summary>
    IOxIdentityMessage Identity { get; }
    /// <summary>
    /// HandlerTypeof is the handler's Type. It is kept apart from UnderlyingMessageType, which is
    /// the type of the payload itself.
    /// </summary>
    Type HandlerTypeof { get; }
    Type UnderlyingMessageType { get; }
    /// <summary>
    /// check is a dispatcher of process message is defined.
    /// </summary>
    Boolean DispatcherDefined { get; }
    /// <summary>
    /// Check whether the underlying message type supports a <see langword="null"> null </see>
    /// value.
    /// </summary>
    /// <returns>true of underlying type is a <see langword="null"> null </see>
    /// value; otherwise false.</returns>
    /// <remarks>
    /// <see langword="null"> null </see> automatically when value type is defined.
    /// </remarks>
    Boolean NullSupported { get; }
    /// <summary>
    /// Check whether the underlying message is a ox message.
    /// </summary>
    Boolean IsUntypedMessage { get; }
    /// <summary>
    /// Check whether the underlying message is a type builtin in the object model.
    /// </summary>
    Boolean IsUserMessageType { get; }
    /// <summary>
    /// get a result of process execution processing the message data.
    /// </summary>
    /// <param name="message">message to process</param>
    /// <returns>Return a ox result.</returns>
    IResult DispatchMessage(Object message);
    /// <summary>
    /// Reads the message.
    /// </summary>
    /// <typeparam name="T">type of value</typeparam>
    /// <param name="message">message to read.</param>
    /// <returns> type</returns>
    T ReadMessage<T>(Object message);
    /// <summary>
    /// Check if the underlying message is an Ox message.
    /// </summary>
    /// <param name="message">message to cast.</param>
    /// <returns> true if <paramref name="message"/> is Ox message; otherwise, false.</returns>
    Boolean IsOxMessage(Object message);
    /// <summary>
    /// Cast an underlying message to Ox message.
    /// </summary>
    /// <param name="message">underlying message to cast.</param>
    /// <returns> Ox message.</returns>
    IOxMessage Cast(Object message);
    /// <summary>
    /// Cast underlying message to Ox message typed.
    /// </summary>
    /// <typeparam name="T">type of underlying message.</typeparam>
    /// <param name="message">underlying Ox message to cast.</param>
    /// <returns>Ox message typed.</returns>
    IOxMessage<T> Cast<T>(Object message);
  }

} // end namespace Ox.Sys.OxComponentModel
