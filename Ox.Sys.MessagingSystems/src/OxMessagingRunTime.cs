/*
 * Exposes the process-wide server and client lists through static members. ServerRunTime and
 * ClientRuntime each hold one list, built once when the type is initialized, and every member
 * passes its arguments unchanged to that list, so the list's own rules on names, identities and
 * duplicates apply. Both lists have their ExpliciteDisposed event wired to a handler that throws,
 * so an explicit release of a global list ends in an UnauthorizedReleaseException carrying the
 * list's Id.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.MessagingSystems;

namespace Ox.Sys.MessagingSystems
{
    public static class OxMessagingRunTime
    {
        /// <summary>
        /// Shared by both lists. The sender is cast to IOxMessagingSystem to read its Id, so a
        /// sender of another type throws InvalidCastException instead.
        /// </summary>
        private static void UnauthorizedRelease_ExpliciteDisposed(object sender, EventArgs e)
        {
            throw new IxdeNia.Sys.UnauthorizedReleaseException(((IOxMessagingSystem)sender).Id.ToString());
        }


        #region Global

        /// <summary>
        /// Reading this property runs ServerRunTime's static constructor on first use, and that
        /// constructor builds the server list.
        /// </summary>
        public static IOxServerList Servers
        {
            get { return ServerRunTime.Servers; }
        }

        public static IOxClientList Clients
        {
            get { return ClientRuntime.Clients; }
        }

        /// <summary>
        /// Servers are removed first, then clients.
        /// </summary>
        public static void RemoveAll()
        {
            ServerRunTime.RemoveAll();
            ClientRuntime.RemoveAll();
        }

        #endregion

        public static class ServerRunTime
        {
            private static IOxServerList servers;

            /// <summary>
            /// An explicit static constructor makes the server list get built exactly at the first
            /// use of any ServerRunTime member. An exception here leaves the type unusable through
            /// TypeInitializationException.
            /// </summary>
            static ServerRunTime()
            {
                servers = InitServers();
            }

            private static IOxServerList InitServers()
            {
                _OxServerList _servers = new _OxServerList();
                // The handler is attached before the list is stored in the static field, so no
                // caller can see the list without it.
                _servers.ExpliciteDisposed += new EventHandler(OxMessagingRunTime.UnauthorizedRelease_ExpliciteDisposed);
                return _servers;
            }

            public static IOxServerList Servers
            {
                get { return servers; }
            }

            #region Metode public IOxServerList

            public static bool Contains(IOxIdentityMessaging identity)
            {
                return servers.Contains(identity);
            }

            public static bool Contains(IOxServer server)
            {
                return servers.Contains(server);
            }

            /// <summary>
            /// The string overloads look up by server name and the identity overloads by identity.
            /// The list decides which comparison counts as a match.
            /// </summary>
            public static bool Contains(string nameServer)
            {
                return servers.Contains(nameServer);
            }

            public static IOxServer NewServer(IOxIdentityMessaging identity)
            {
                return servers.NewServer(identity);
            }

            public static IOxServer NewServer(string nameServer)
            {
                return servers.NewServer(nameServer);
            }

            public static IOxServer NewServer(IOxSettingServer setting)
            {
                return servers.NewServer(setting);
            }

            public static IOxServer GetServer(string serverName)
            {
                return servers.GetServer(serverName);
            }

            public static IOxServer GetServer(IOxIdentityMessaging identity)
            {
                return servers.GetServer(identity);
            }

            public static void RemoveAll()
            {
                servers.RemoveAll();
            }

            public static void StartAll()
            {
                servers.StartAll();
            }

            public static void StopAll()
            {
                servers.StopAll();
            }

            /// <summary>
            /// server is passed by ref so the list's Remove can change the caller's variable.
            /// </summary>
            public static void Remove(ref IOxServer server)
            {
                servers.Remove(ref server);
            }

            public static void Remove(string serverName)
            {
                servers.Remove(serverName);
            }

            public static void Remove(IOxIdentityMessaging identity)
            {
                servers.Remove(identity);
            }

            public static void Stop(string serverName)
            {
                servers.Stop(serverName);
            }

            public static void Stop(IOxIdentityMessaging identity)
            {
                servers.Stop(identity);
            }

            public static void Start(string serverName)
            {
                servers.Start(serverName);
            }

            public static void Start(IOxIdentityMessaging identity)
            {
                servers.Start(identity);
            }

            public static void SendMessage(string serverName, object message)
            {
                servers.SendMessage(serverName, message);
            }

            public static void SendMessage(IOxIdentityMessaging identity, object message)
            {
                servers.SendMessage(identity, message);
            }

            public static void SendMessage(string serverName, IOxIdentityMessaging identityClient, object message)
            {
                servers.SendMessage(serverName, identityClient, message);
            }

            public static void SendMessage(IOxIdentityMessaging identity, IOxIdentityMessaging identityClient, object message)
            {
                servers.SendMessage(identity, identityClient, message);
            }
            #endregion
        }

        public static class ClientRuntime
        {
            /// <summary>
            /// Unlike ServerRunTime, this list comes from a field initializer with no static
            /// constructor, so the runtime may build it at any time before clients is first read,
            /// not necessarily on the first call.
            /// </summary>
            private static IOxClientList clients = InitClients();

            private static IOxClientList InitClients()
            {
                _OxClientList _clients = new _OxClientList();
                 _clients.ExpliciteDisposed += new EventHandler(OxMessagingRunTime.UnauthorizedRelease_ExpliciteDisposed);
                return _clients;
            }

            public static IOxClientList Clients
            {
                get { return OxMessagingRunTime.ClientRuntime.clients; }
            }

            #region Metode public IOxClientList

            /// <summary>
            /// Clients are addressed here by the name of their server, as also in NewClient,
            /// GetClient and the string overload of Remove.
            /// </summary>
            public static bool Contains(string nameServer)
            {
                return clients.Contains(nameServer);
            }

            public static bool Contains(IOxIdentityMessaging identity)
            {
                return clients.Contains(identity);
            }

            public static bool Contains(IOxClient client)
            {
                return clients.Contains(client);
            }


            public static IOxClient NewClient(string serverName)
            {
                return clients.NewClient(serverName);
            }

            /// <summary>
            /// Besides the server name, this overload lets the caller choose the client's own name.
            /// </summary>
            public static IOxClient NewClient(string serverName, string clientName)
            {
                return clients.NewClient(serverName, clientName);
            }

            public static IOxClient NewClient(IOxIdentityMessaging identity)
            {
                return clients.NewClient(identity);
            }

            public static IOxClient GetClient(string serverName)
            {
                return clients.GetClient(serverName);
            }

            public static IOxClient GetClient(IOxIdentityMessaging identity)
            {
                return clients.GetClient(identity);
            }

            public static void RemoveAll()
            {
                clients.RemoveAll();
            }


            public static void Remove(ref IOxClient client)
            {
                clients.Remove(ref client);
            }

            public static void Remove(string serverName)
            {
                clients.Remove(serverName);
            }

            public static void Remove(IOxIdentityMessaging identity)
            {
                clients.Remove(identity);
            }



            /// <summary>
            /// Connect and Disconnect act on the client matching identity. The All variants leave
            /// it to the list to apply the call across its clients.
            /// </summary>
            public static void Connect(IOxIdentityMessaging identity)
            {
                clients.Connect(identity);
            }

            public static void Disconnect(IOxIdentityMessaging identity)
            {
                clients.Disconnect(identity);
            }

            public static void ConnectAll()
            {
                clients.ConnectAll();
            }

            public static void DisconnectAll()
            {
                clients.DisconnectAll();
            }


            #region SendMessage

            /// <summary>
            /// With no server or identity given, the list's own SendMessage(object) decides which
            /// clients receive data.
            /// </summary>
            public static void SendMessage(object data)
            {
                clients.SendMessage(data);
            }

            public static void SendMessage(string serverName, object data)
            {
                clients.SendMessage(serverName, data);
            }

            public static void SendMessage(IOxIdentityMessaging identity, object data)
            {
                clients.SendMessage(identity, data);
            }
            #endregion
            #endregion
        }
    }
}
