/*
 * Describes the settings used to create a server: its messaging identity and the
 * OxAddWaitingClient mode for waiting clients.
 */
namespace Ox.Sys.MessagingSystems {

  using IxdeNia.Sys.ITCReflection;

  public interface IOxSettingServer : IITCIdInstance<IOxIdentityMessaging, IOxSettingServer> {
    
    IOxIdentityMessaging Identity { get; }
    OxAddWaitingClient Mode { get; }

  }//end interface IOxSettingServer
}//end namespace Ox.Sys.MessagingSystems
