/*
 * Gives the pipe direction: ClientServer is 0 and ServerClient is 1.
 */
namespace Ox.Sys.MessagingSystems {

  using global::System;
  [Serializable]
  internal enum _OxPipeType {
    ClientServer,
    ServerClient
  }
}
