using System;
using System.Collections.Generic;
using System.Security.Permissions;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.MessagingSystems
{
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _OxServerList : ITCIdentifInstanceComparer<string, IOxServerList>, IOxServerList
    {
        private ITCInterfaceList<_OxServer, IOxServer> list = null;
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref this.list);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _OxServerList() : this(AppDomain.CurrentDomain.FriendlyName)
        {
        }
        private object syncRoot = new object();
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _OxServerList(string id) : base(id, new ITCInsensitiveStringComparer(), true)
        {
            this.list = new ITCInterfaceList<_OxServer, IOxServer>();
        }

        /// <summary>
        /// Occurs when after call funcion [IOxServer.Start].
        /// </summary>
        public event MessagingSystemHandler OnStart;
        /// <summary>
        /// Occurs when after call funcion [IOxServer.Stop].
        /// </summary>
        public event MessagingSystemHandler OnStop;
        /// <summary>
        ///Occurs when after call funcion [IOxServer.SendMessage(UID,...)].
        /// </summary>
        public event MessagingSystemHandler OnClientAdd;
        /// <summary>
        /// Occurs when after call funcion [IOxServer.RemoveClient].
        /// </summary>
        public event MessagingSystemHandler OnClientDelete;
        /// <summary>
        /// Occurs when after call when new client try connect to server [IOxServer].
        /// </summary>
        public event MessagingSystemHandler OnNewClient;
        /// <summary>
        /// Occurs when after call when new client is identify [IOxServer](is auto delete if client OnNewClient return error or cancel).
        /// </summary>
        public event MessagingSystemHandler OnBuildIdentityClient;

        /// <summary>
        /// Occurs when receiving a new message (server).
        /// </summary>
        public event MessageListenerHandler OnMessageListener;
        /// <summary>
        /// Occurs when client is disconnect (server).
        /// </summary>
        public event MessageListenerHandler OnDisconnect;
        /// <summary>
        /// Occurs when client is connect (server).
        /// </summary>
        public event MessageListenerHandler OnConnect;
        /// <summary>
        /// Occurs when there's an internal error (server).
        /// </summary>
        public event MessageListenerHandler OnListenerError;

        /// <summary>
        /// Item count
        /// </summary>
        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        /// <summary>
        /// Return true if this is already present in this list
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public bool Contains(IOxIdentityMessaging identity)
        {
            lock (this.syncRoot)
            using (FindServerByIdentity ident = new FindServerByIdentity(identity, this.list))
            {
                return ident.Find() != null;
            }
        }

        /// <summary>
        /// Return true if this is already present in this list
        /// </summary>
        /// <param name="nameServer"></param>
        /// <returns></returns>
        /// <exception cref="OxArgumentException"></exception>
        public bool Contains(string nameServer)
        {
            if (nameServer.IsNullOrWhiteSpace())
                throw new OxArgumentException("nameServer");

            lock (this.syncRoot)
            using (FindServerByIdentity ident = new FindServerByIdentity(nameServer, this.list))
            {
                return ident.Find() != null;
            }

        }

        /// <summary>
        /// Return true if this is already present in this list
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        /// <exception cref="OxArgumentNullException"></exception>
        public bool Contains(IOxServer server)
        {
            if (server == null)
                throw new OxArgumentNullException("server");

            lock (this.syncRoot)
            using (FindServerByIdentity ident = new FindServerByIdentity(server, this.list))
            {
                return ident.Find() != null;
            }
        }

        private void InnerCheck(object instanceServer)
        {
            if (instanceServer == null)
                throw new OxArgumentNullException("instanceServer");

            using (FindServerByIdentity ident = new FindServerByIdentity(instanceServer, this.list))
            {
                if (ident.Find() != null)
                {
                    throw new ServerDuplicateException(instanceServer.ToString());
                }
            }
        }

        private void setEventOxServer(IOxServer server, bool enabled)
        {
            if (enabled)
            {
                server.ExpliciteDisposed += server_UnhautorizedExpliciteDisposed;

                // Internal transfert
                server.OnConnect += server_Listener;
                server.OnDisconnect += server_Listener;
                server.OnListenerError += server_ListenerError;
                server.OnMessageListener += server_Listener;


                server.OnStart += server_ServerEvent;
                server.OnStop += server_ServerEvent;
                server.OnClientAdd += server_ServerEvent;
                server.OnClientDelete += server_ServerEvent;
                server.OnBuildIdentityClient += server_ServerEvent;
                server.OnNewClient += server_ServerEvent;

            }
            else
            {
                server.ExpliciteDisposed -= server_UnhautorizedExpliciteDisposed;

                // Internal transfert
                server.OnConnect -= server_Listener;
                server.OnDisconnect -= server_Listener;
                server.OnListenerError -= server_ListenerError;
                server.OnMessageListener -= server_Listener;

                server.OnStart -= server_ServerEvent;
                server.OnStop -= server_ServerEvent;
                server.OnClientAdd -= server_ServerEvent;
                server.OnNewClient -= server_ServerEvent;
                server.OnClientDelete -= server_ServerEvent;
                server.OnBuildIdentityClient -= server_ServerEvent;
            }

        }

        private void server_ServerEvent(object sender, IMessagingSystemArgs args)
        {
            switch (args.Action)
            {
                case OxMessagingSystemAction.NewClient:
                    if (this.OnNewClient != null)
                        this.OnNewClient(sender, args);
                    break;
                case OxMessagingSystemAction.BuildIdentityClient:
                    if (this.OnBuildIdentityClient != null)
                        this.OnBuildIdentityClient(sender, args);
                    break;
                case OxMessagingSystemAction.ClientAdd:
                    if (this.OnClientAdd != null)
                        this.OnClientAdd(sender, args);
                    break;

                case OxMessagingSystemAction.ClientRemove:
                    if (this.OnClientDelete != null)
                        this.OnClientDelete(sender, args);
                    break;
                case OxMessagingSystemAction.Start:
                    if (this.OnStart != null)
                        this.OnStart(sender, args);
                    break;
                case OxMessagingSystemAction.Stop:
                    if (this.OnStop != null)
                        this.OnStop(sender, args);
                    break;
                default:
                    throw new OxTechnicalException(args.Action.ToString());
            }

        }

        private void server_ListenerError(object sender, IMessageListenerArgs args)
        {
            if (this.OnListenerError != null)
                this.OnListenerError(sender, args);
        }

        private void server_Listener(object sender, IMessageListenerArgs args)
        {
            switch (args.Action)
            {
                case MessageListenerAction.ReceivedMessage:
                case MessageListenerAction.SentMessage:
                    if (this.OnMessageListener != null)
                        this.OnMessageListener(sender, args);
                    break;
                case MessageListenerAction.Started:
                case MessageListenerAction.Stopped:
                    break;
                case MessageListenerAction.Disconnect:
                    if (this.OnDisconnect != null)
                        this.OnDisconnect(sender, args);
                    break;
                case MessageListenerAction.Connect:
                    if (this.OnConnect != null)
                        this.OnConnect(sender, args);
                    break;

                default:
                    throw new OxTechnicalException(args.Action.ToString());
            }

        }

        private void server_UnhautorizedExpliciteDisposed(object sender, EventArgs e)
        {
            throw new UnauthorizedReleaseException(((IOxServer)sender).Id.ServerName);
        }

        /// <summary>
        ///  Create a new instanceServer, if identity already exist throw Exception
        /// </summary>
        /// <param name="setting">Setting defintion</param>
        /// <returns></returns>
        public IOxServer NewServer(
            IOxSettingServer setting)
        {
            lock (this.syncRoot)
            {
                this.InnerCheck(setting.Identity);

                _OxServer server = new _OxServer(setting);
                this.list.Add(server);
                setEventOxServer(server, true);
                return server;
            }
        }

        /// <summary>
        /// Create a new instanceServer, if identity already exist throw Exception
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        /// <exception cref="OxArgumentException"></exception>
        /// <exception cref="OxArgumentNullException"></exception>
        public IOxServer NewServer(
            IOxIdentityMessaging identity)
        {
            lock (this.syncRoot)
            {
                this.InnerCheck(identity);

                _OxServer server = new _OxServer(identity);
                this.list.Add(server);
                setEventOxServer(server, true);
                return server;
            }
        }

        /// <summary>
        ///  Create a new instanceServer, if serverName already exist throw Exception
        /// </summary>
        /// <param name="nameServer"></param>
        /// <exception cref="OxArgumentException"></exception>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <returns></returns>
        public IOxServer NewServer(string nameServer)
        {
            lock (this.syncRoot)
            {
                if (nameServer.IsNullOrWhiteSpace())
                    throw new OxArgumentException("nameServer");

                this.InnerCheck(nameServer);

                _OxServer server = new _OxServer(nameServer);
                this.list.Add(server);
                setEventOxServer(server, true);
                return server;
            }
        }

        /// <summary>
        /// Get server directly
        /// </summary>
        /// <param name="serverName"></param>
        /// <exception cref="OxArgumentException"></exception>
        /// <returns></returns>
        public IOxServer GetServer(
            string serverName)
        {
            if (serverName.IsNullOrWhiteSpace())
                throw new OxArgumentException("serverName");

            lock (this.syncRoot)
            using (FindServerByIdentity ident = new FindServerByIdentity(serverName, this.list))
            {
                _OxServer result = ident.Find();

                if (result == null)
                    throw new ServerNotFoundException(serverName);

                return result;
            }
        }

        /// <summary>
        /// Get server directly
        /// </summary>
        /// <param name="identity"></param>
        /// <exception cref="OxArgumentException"></exception>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <returns></returns>
        public IOxServer GetServer(IOxIdentityMessaging identity)
        {
            if (identity == null)
                throw new OxArgumentNullException("identity");

            lock (this.syncRoot)
            using (FindServerByIdentity ident = new FindServerByIdentity(identity, this.list))
            {
                _OxServer result = ident.Find();

                if (result == null)
                    throw new ServerNotFoundException(identity.ServerName);

                return result;
            }
        }


        /// <summary>
        /// Start server by identity
        /// </summary>
        /// <param name="identity"></param>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Start(IOxIdentityMessaging identity)
        {
            this.GetServer(identity).Start();
        }

        /// <summary>
        /// Start server by serverName
        /// </summary>
        /// <param name="serverName"></param>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Start(string serverName)
        {
            this.GetServer(serverName).Start();
        }

        /// <summary>
        /// Stop server by identity
        /// </summary>
        /// <param name="identity"></param>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Stop(IOxIdentityMessaging identity)
        {
            this.GetServer(identity).Stop();
        }

        /// <summary>
        /// Stop server by serverName
        /// </summary>
        /// <param name="serverName"></param>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Stop(string serverName)
        {
            this.GetServer(serverName).Stop();
        }

        /// <summary>
        /// Remove server by identity
        /// </summary>
        /// <param name="identity"></param>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Remove(IOxIdentityMessaging identity)
        {
            IOxServer server = this.GetServer(identity);
            this.Remove(ref server);
        }

        /// <summary>
        /// Remove server by serverName
        /// </summary>
        /// <param name="serverName"></param>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Remove(string serverName)
        {
            IOxServer server = this.GetServer(serverName);
            this.Remove(ref server);
        }

        /// <summary>
        /// Remove server directly
        /// </summary>
        /// <param name="server"></param>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="ServerNotFoundException"></exception>
        public void Remove(ref IOxServer server)
        {
            lock (this.syncRoot)
            {
                server.Stop();

                this.setEventOxServer(server, false);

                // Remove
                this.list.Remove(server);

                server = null;
            }
        }

        /// <summary>
        /// Stop all server
        /// </summary>
        public void StopAll()
        {
            lock (this.syncRoot)
            {
                foreach (_OxServer server in this.list)
                {
                    server.Stop();
                }
            }
        }
        /// <summary>
        /// Start all server
        /// </summary>
        public void StartAll()
        {
            lock (this.syncRoot)
            {
                foreach (_OxServer server in this.list)
                {
                    server.Start();
                }
            }
        }

        /// <summary>
        /// Remove all server
        /// </summary>
        public void RemoveAll()
        {
            lock (this.syncRoot)
            {
                foreach (_OxServer server in this.list)
                {
                    server.Stop();
                    this.setEventOxServer(server, false);
                }

                this.list.Clear(true);
            }
        }

        public object SyncRoot
        {
            get
            {
                return this.syncRoot;
            }
        }
        public bool IsSynchronized
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Send message all server started
        /// </summary>
        /// <param name="data">message to send</param>
        /// <exception cref="SerializationMessageException"></exception>
        public void SendMessage(object data)
        {
            lock (this.syncRoot)
            {
                foreach (_OxServer server in this.list)
                {
                    server.SendMessage(data);
                }
            }
        }

        /// <summary>
        /// Dispatch message(only to server started)
        /// </summary>
        /// <param name="serverName">Server Name</param>
        /// <param name="message">message to send</param>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="ServerNotFoundException"></exception>
        /// <exception cref="SerializationMessageException"></exception>
        public void SendMessage(string serverName, object message)
        {
            this.GetServer(serverName).SendMessage(message);
        }

        /// <summary>
        ///Dispatch message(only to server started)
        /// </summary>
        /// <param name="identity">server identity</param>
        /// <param name="message">message to send</param>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="ServerNotFoundException"></exception>
        /// <exception cref="SerializationMessageException"></exception>
        public void SendMessage(IOxIdentityMessaging identity, object message)
        {
            this.GetServer(identity).SendMessage(message);
        }

        /// <summary>
        /// Dispatch message(only to server started)
        /// </summary>
        /// <param name="serverName">server name</param>
        /// <param name="identityClient">client identity messaging</param>
        /// <param name="message">message to send</param>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="ServerNotFoundException"></exception>
        /// <exception cref="WriteMessageException"></exception>
        /// <exception cref="SerializationMessageException"></exception>
        public void SendMessage(
           string serverName,
           IOxIdentityMessaging identityClient,
           object message)
        {
            this.GetServer(serverName).SendMessage(identityClient, message);
        }

        /// <summary>
        /// Dispatch message(only to server started)
        /// </summary>
        /// <param name="identity">server identity</param>
        /// <param name="identityClient">client identity messaging</param>
        /// <param name="message">message to send</param>
        /// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="ServerNotFoundException"></exception>
        /// <exception cref="WriteMessageException"></exception>
        /// <exception cref="SerializationMessageException"></exception>
        public void SendMessage(
            IOxIdentityMessaging identity,
            IOxIdentityMessaging identityClient,
            object message)
        {
            this.GetServer(identity).SendMessage(identityClient, message);
        }

        #region Nested type: FindServerByIdentity


        private sealed class FindServerByIdentity : ITCAbstractPredicate<_OxServer, object>
        {
            private bool isString;
            public FindServerByIdentity(object value, IEnumerable<_OxServer> values)
                : base(value, values)
            {
                this.isString = TypeUtils.TypeToEnumType(value.GetType()) == IxdeNia.Sys.Utils.Classes.ITCTypeDotNet.tdn_String;
            }

            protected override bool FctPredicate(_OxServer val)
            {
                if (this.isString)
                    return val.Id.Equals(this.Value);
                else
                    return val.Equals(this.Value);
            }
        }
        #endregion
    }
}
