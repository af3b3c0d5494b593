/*
 * Pairs a string Id with the CLR Type of a message.
 */
namespace Ox.Sys.OxComponentModel {

  using System;

  /// <summary>
  /// Represents the identity of a message type.
  /// </summary>
  public interface IOxIdentityMessage {

    String Id { get; }
    Type TypeOfMessage { get; }
  }
}
