/*
 * Adds an untyped GetValueOrDefault that returns Object to the message contract.
 */
namespace Ox.Sys.OxComponentModel {
  using System;

  internal interface _IOxMessage : IOxMessage, _GetIdMessage {

    Object GetValueOrDefault();
  }
}
