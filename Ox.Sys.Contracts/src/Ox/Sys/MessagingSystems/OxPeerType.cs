/*
 * Names the peer roles in interprocess messaging: Client is 0, Server 1 and PipeServer 2 by
 * implicit numbering.
 */
namespace Ox.Sys.MessagingSystems {

  /// <summary>
  /// Defined peer type for the communication on the Interprocess messaging .
  /// </summary>
  public enum OxPeerType {
      Client = 0,
      Server,
      PipeServer
    } // end enum OxPeerType
} // end namespace Ox.Sys.MessagingSystems
