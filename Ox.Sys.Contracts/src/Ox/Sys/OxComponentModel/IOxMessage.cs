/*
 * Declares the untyped and typed Ox message wrappers. Both inherit the string Id from
 * _GetIdMessage, and the generic form adds Value and a GetValueOrDefault fallback.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  /// <summary>
  /// Represents a ox message.
  /// </summary>
  public interface IOxMessage : _GetIdMessage {
    /// <summary>
    /// Check whether the underlying type of Ox message has defined a null value.
    /// </summary>
    Boolean HasValue { get; }
    /// <summary>
    /// TypeOfMessage gives the payload type even on the untyped wrapper, so callers can inspect it
    /// before casting to IOxMessage&lt;T&gt;.
    /// </summary>
    Type TypeOfMessage { get; }
  } // end interface IOxMessage

  public interface IOxMessage<T> : IOxMessage, _GetIdMessage {
    /// <summary>
    /// Gets the underlying value of Ox message instance.
    /// </summary>
    T Value { get; }
    /// <summary>
    /// Gets the underlying value of the ox message instance if defined; otherwise,
    ///  default underlying value for the type.
    /// </summary>
    /// <returns> value of type defined for the ox message data</returns>
    T GetValueOrDefault();
  } // end interface IOxMessage

} // end namespace Ox.Sys.OxComponentModel
