/*
 * Defines a message handler: Dispatch takes an untyped message and reports the outcome as an
 * IResult.
 */
namespace Ox.Sys.OxComponentModel {
  using IxdeNia.Sys.Interfaces;

  using Ox.Sys.OxServices.Contracts;

  using System;

  /// <summary>
  /// Represent a handler of underlying message type that calls methods defined per message type.
  /// </summary>
  public interface IOxHandlerMessage : IITCSyncClasse {

    IResult Dispatch(Object message);
  }

} // end namespace Ox.Sys.OxComponentModel
