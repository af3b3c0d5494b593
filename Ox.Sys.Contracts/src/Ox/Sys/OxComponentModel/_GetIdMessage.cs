namespace Ox.Sys.OxComponentModel {
  using System;

  /// <summary>
  /// Represents type information for a underlying object.
  /// </summary>
  public interface _GetIdMessage {
    /// <summary>
    /// Gets the identifier of the underlying type of the message data.
    /// </summary>
    /// <returns>a string that identifies the type of underlying data value.</returns>
    /// <remarks>
    /// The Id can to be specified and changed by user at the creation. By default,
    /// it is the full name with Assembly full Q name.
    /// </remarks>
    String Id { get; }
  }

} // end namespace Ox.Sys.OxComponentModel
