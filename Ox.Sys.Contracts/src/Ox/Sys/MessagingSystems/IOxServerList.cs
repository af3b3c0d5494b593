/*
 * Manages a set of messaging servers. Each server can be found, started, stopped or removed by its
 * name string, by an IOxIdentityMessaging identity, or by the IOxServer instance itself. Whole-set
 * operations cover all servers at once.
 */
namespace Ox.Sys.MessagingSystems {

  using System;

  public interface IOxServerList : IxdeNia.Sys.ITCReflection.IITCIdInstance<String, IOxServerList>, IOxMessagingSystemList, IOxEventsServer {

    Boolean Contains(String nameServer);
    Boolean Contains(IOxIdentityMessaging identity);
    Boolean Contains(IOxServer server);
    IOxServer NewServer(IOxSettingServer setting);
    IOxServer NewServer(IOxIdentityMessaging identity);
    IOxServer NewServer(String nameServer);
    IOxServer GetServer(String serverName);
    IOxServer GetServer(IOxIdentityMessaging identity);
    void RemoveAll();
    void StartAll();
    void StopAll();
    /// <summary>
    /// This overload takes the server by ref, so an implementation may reset the caller's variable
    /// on removal; the name and identity overloads cannot do that.
    /// </summary>
    void Remove(ref IOxServer server);
    void Remove(String serverName);
    void Remove(IOxIdentityMessaging identity);
    void Stop(String serverName);
    void Stop(IOxIdentityMessaging identity);
    void Start(String serverName);
    void Start(IOxIdentityMessaging identity);
    /// <summary>
    /// The single-argument SendMessage names no server. The other overloads target one server and
    /// may also name one client identity.
    /// </summary>
    void SendMessage(Object data);
    void SendMessage(String serverName, Object message);
    void SendMessage(IOxIdentityMessaging identity, Object message);
    void SendMessage(String serverName, IOxIdentityMessaging identityClient, Object message);
    void SendMessage(IOxIdentityMessaging identity, IOxIdentityMessaging identityClient, Object message);

  }//end interface IOxServerList
}//end namespace Ox.Sys.MessagingSystems
