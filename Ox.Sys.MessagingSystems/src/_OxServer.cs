/*
 * Runs a named-pipe server that accepts one peer per pipe instance. A pending connection is an
 * OxClientConnected kept in _WaitingClient, which creates a pipe instance and waits on it. Once
 * its listener reports a successful Connect, it moves into the synchronized clients table keyed by
 * its Id; on Disconnect it leaves the table and is disposed. The setting's Mode decides whether
 * the next waiting instance is created after each connect (Automatic) or by AddWaitingClient
 * (Manual). Start, Stop and the waiting-client calls lock the table's SyncRoot.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IxdeNia.Sys.Utils;
using Ox.WK32;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using Ox.Sys.MessagingSystems.Utils;

namespace Ox.Sys.MessagingSystems
{
    [Serializable]
    internal sealed class _OxServer : _OxMessagingSystem, IOxServer, IOxEventsServer
    {
        #region Variable priver

        private IOxSettingServer setting;
        /// <summary>
        /// Synchronized wrapper keyed by client Id. Its SyncRoot is also the server's lock, so the
        /// table's synchronized writes and the locked server methods exclude each other.
        /// </summary>
        private Hashtable clients;
        private bool running;
        /// <summary>
        /// The pipe instance currently waiting for a peer, or null when there is none. IsWaiting
        /// reads it.
        /// </summary>
        private OxClientConnected _WaitingClient = null;

        #endregion

        #region Metode Private

        #region Messaging

        #region MessagingSystemArgs

        private static MessagingSystemArgs NewMessagingSystemArgs(_OxServer server, IOxIdentityMessaging identity, IMessageListenerArgs args, OxMessagingSystemAction action)
        {
            return new MessagingSystemArgs(server, identity, args, action);
        }

        #endregion

        #region Event Server

        /// <summary>
        /// Args are built only when there is a subscriber, and the using disposes them once the
        /// handlers return, so a handler must not keep them.
        /// </summary>
        private void DoEventServer(MessagingSystemHandler eventField, IOxIdentityMessaging client, IMessageListenerArgs listenerArgs, OxMessagingSystemAction action)
        {
            if (eventField != null)
            {
                using (MessagingSystemArgs args = NewMessagingSystemArgs(this, client, listenerArgs, action))
                {
                    eventField(this, args);
                }
            }
        }

        #endregion

        #region Event Client

        /// <summary>
        /// The error event goes to its own handler. Connect, Disconnect and message events share
        /// DoMessageListenerHandler, which sorts them by action. Disabling removes the same
        /// handlers that enabling added.
        /// </summary>
        private void SetEventsClient(OxClientConnected client, bool enable)
        {
            if (enable)
            {
                client.OnListenerError += new MessageListenerHandler(DoMessageListenerErrorHandler);
                client.OnDisconnect += new MessageListenerHandler(DoMessageListenerHandler);
                client.OnMessageListener += new MessageListenerHandler(DoMessageListenerHandler);
                client.OnConnect += new MessageListenerHandler(DoMessageListenerHandler);
            }
            else
            {
                client.OnListenerError -= DoMessageListenerErrorHandler;
                client.OnConnect -= DoMessageListenerHandler;
                client.OnDisconnect -= DoMessageListenerHandler;
                client.OnMessageListener -= DoMessageListenerHandler;
            }
        }
        #endregion

        #region server OnMessageListener

        private void DoMessageListenerErrorHandler(object sender, IMessageListenerArgs args)
        {
            if (OnListenerError != null)
            {
                // The original sender, the client instance, is passed on unchanged.
                OnListenerError(sender, args);
            }
        }

        private void DoMessageListenerHandler(object sender, IMessageListenerArgs args)
        {
            // The server's listener events are raised with the client instance as sender, not the
            // server.
            OxClientConnected client = sender as OxClientConnected;
            switch (args.Action)
            {
                case MessageListenerAction.ReceivedMessage:
                case MessageListenerAction.SentMessage:
                    if (OnMessageListener != null)
                    {
                        OnMessageListener(client, args);
                    }
                    break;
                case MessageListenerAction.Started:
                // Listener start and stop are not passed on to server subscribers.
                case MessageListenerAction.Stopped:
                    break;
                case MessageListenerAction.Disconnect:
                    {
                        // Subscribers see OnDisconnect while the client is still in the table.
                        // Then it is removed, OnClientDelete fires with its identity, and only
                        // after that is it disposed.
                        if (OnDisconnect != null)
                        {
                            OnDisconnect(client, args);
                        }
                        clients.Remove(client.Id);
                        DoEventServer(OnClientDelete, client.Identity, args, OxMessagingSystemAction.ClientRemove);
                        DisposeClient(client);
                    }
                    break;
                case MessageListenerAction.Connect:
                    {
                        if (args.IsOk)
                        {
                            // Only a successful connect enters the table. Hashtable.Add throws
                            // ArgumentException if the Id is already present.
                            clients.Add(client.Id, client);
                            DoEventServer(OnClientAdd, client.Identity, args, OxMessagingSystemAction.ClientAdd);
                        }
                        // OnConnect is raised whether or not the connect succeeded, so subscribers
                        // must check args.
                        if (OnConnect != null)
                        {
                            OnConnect(client, args);
                        }

                        // In Automatic mode, a fresh pipe instance starts waiting right
                        // after each connect, so new peers keep being accepted. In
                        // Manual mode, AddWaitingClient must be called again for each
                        // new peer. Any other mode throws.
                        switch (setting.Mode)
                        {
                            case OxAddWaitingClient.Automatic:

                                // After a successful connect the previous instance is held by the
                                // clients table, so pointing _WaitingClient at a new instance does
                                // not lose it.
                                _WaitingClient = NewWaitingClientConnected(true);

                                break;
                            case OxAddWaitingClient.Manual:
                                // Clearing the field makes IsWaiting false and lets
                                // AddWaitingClient accept its next call, which it refuses while a
                                // waiting instance exists.
                                _WaitingClient = null;
                                break;
                            default:
                                throw new OxTechnicalException("OxAddWaitingClient : " + setting.Mode);

                        }
                    }
                    break;
                default:
                    throw new OxTechnicalException(args.Action.ToString());
            }
        }

        private OxClientConnected NewWaitingClientConnected(bool waitConnection)
        {
            IOxIdentityMessaging identClient = null;
            // A subscriber may supply the identity by setting IdentityClient on the args, which
            // accepts one value for this action. A supplied identity must name this server, as
            // compared by STRUtils.IdemTEXT, otherwise MessagingSystemsException shows both names.
            if (OnBuildIdentityClient != null)
            {
                using (MessagingSystemArgs mArgs = NewMessagingSystemArgs(this,  null, null, OxMessagingSystemAction.BuildIdentityClient))
                {
                    OnBuildIdentityClient(this, mArgs);
                    identClient = mArgs.IdentityClient;
                }
            }
            // Without a supplied identity, the name is built from the server name and a new Guid,
            // so each instance has a name of its own (the clients are kept by it).
            if (identClient == null)
            {
                identClient = IdentityMessagingHelper.NewLocalClientIdentity(null, this.Identity.Name, Guid.NewGuid().ToString("N"));
            }
            else if (!STRUtils.IdemTEXT(this.Identity.ServerName, identClient.ServerName))
                throw new MessagingSystemsException(String.Format("Invalid serverName : {0} != {1}", identClient.ServerName, this.Identity.ServerName));

            OxClientConnected _client = new OxClientConnected(identClient, this.Identity);
            // Events are attached before Connect so the connect notification, and any error it
            // raises, reach this server's handlers.
            SetEventsClient(_client, true);
            // OnNewClient fires for each instance created here, before it waits and whether or not
            // a peer ever connects.
            DoEventServer(OnNewClient, _client.Identity, null, OxMessagingSystemAction.NewClient);
            if (waitConnection)
            {
                _client.Connect();
            }

            return _client;
        }
        #endregion

        private void DisposeClient(OxClientConnected client)
        {
            // A client's disconnect event can arrive after the stopping server has disposed it.
            if (client.ITCDisposing)
                return;
            // Detaching first means any event raised by the Disconnect below no longer reaches
            // DoMessageListenerHandler and its remove-and-dispose branch.
            SetEventsClient(client, false);
            client.Disconnect();
            client.Dispose();
        }

        private void DisposeClientAndNull(ref OxClientConnected client)
        {
            // Skips a null client, and clears the caller's field through ref so the disposed
            // instance is not reused.
            if (client != null)
            {
                DisposeClient(client);
                client = null;
            }
        }
        private void InnerStop(bool doEvent)
        {
            // running is cleared before any disposal, and the waiting instance goes before the
            // connected clients. doEvent is false when called from dispose, so OnStop is not
            // raised then.
            running = false;
            DisposeClientAndNull(ref _WaitingClient);
            DisposeAllAndDisconnect(clients);
            if (doEvent)
            {
                DoEventServer(OnStop, null, null, OxMessagingSystemAction.Stop);
            }
        }

        private void DisposeAllAndDisconnect(Hashtable clients)
        {
            // The values are copied and the table cleared before any client is disposed. Disposal
            // therefore never runs while the table is being enumerated, and a late handler's
            // Remove of a missing key has no effect.
            OxClientConnected[] toClients = CollectionUtils.CopyToArray<OxClientConnected>(clients.Values);
            clients.Clear();
            foreach (OxClientConnected client in toClients)
            {
                DisposeClient(client);
            }
        }

        #endregion
        #endregion

        #region Disposable Patern

        protected override void ExpliciteDispose()
        {
            try
            {
                // The setting is released first, then the server stops without raising OnStop.
                // Base cleanup runs in finally even if either step throws.
                ClassUtils.FreeClassInstance(this, (IITCClassInstance)setting);
                setting = null;
                InnerStop(false);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }


        #endregion

        #region Class private OxClientConnected

        private sealed class OxClientConnected : _OxClient
        {
            /// <summary>
            /// Excluded from serialization. The handle wrapper is created in the constructor and
            /// cleared on dispose.
            /// </summary>
            [NonSerialized]
            private FreeSafeFileHandleClient _SafeFileHandleClient;

            #region Dispose Pattern
            protected override void ExpliciteDispose()
            {
                try
                {
                    // Releases any pipe handle still held before the base client frees its
                    // listener.
                    _SafeFileHandleClient.SetHandle(null, true);

                }
                finally
                {
                    base.ExpliciteDispose();
                }
            }
            #endregion

            #region constructor

            internal OxClientConnected(IOxIdentityMessaging identity, IOxIdentityMessaging serverIdentity)
                : base(identity, serverIdentity)
            {
                _SafeFileHandleClient = new FreeSafeFileHandleClient();
            }

            #endregion

            #region des classe abstraites

            protected internal override IDataResult<Microsoft.Win32.SafeHandles.SafeFileHandle> DoConnect()
            {
                // A new server-side pipe instance is created under the server's name with the
                // identity's buffer size, one per waiting client.
                _SafeFileHandleClient.SetHandle(WK32NamedPipeHelper.CreateNamedPipe(this.Identity.ServerName, (uint)this.Identity.BufferSize), true);
                // A null or invalid handle is cleared and reported as an error result rather than
                // an exception.
                if (_SafeFileHandleClient.Handle == null || _SafeFileHandleClient.Handle.IsInvalid)
                {
                    _SafeFileHandleClient.SetHandle(null, true);
                    return ResultServiceHelper.NewDataResultEmptyError<Microsoft.Win32.SafeHandles.SafeFileHandle>(STRUtils.Format("Invalid server {0} : {1}", this.Id, this.Identity.ServerName));
                }
                try
                {
                    // On success, the handle stored in the wrapper is returned to the listener
                    // inside an ok result.
                    WK32NamedPipeHelper.ConnectNamePipe(_SafeFileHandleClient.Handle, true);
                    return ResultServiceHelper.NewDataResultOk<Microsoft.Win32.SafeHandles.SafeFileHandle>(_SafeFileHandleClient.Handle);
                }
                catch (System.Exception exp)
                {
                    _SafeFileHandleClient.SetHandle(null, true);
                    // If the listener state is already Disconnect, the failure is reported as a
                    // cancelled connect, a warning rather than an error.
                    if (this.State == OxStateListener.Disconnect)
                        return ResultServiceHelper.NewDataResultEmptyWarning<Microsoft.Win32.SafeHandles.SafeFileHandle>("Cancel Connect Pipe : " + this.Identity.ServerName);
                    return OxErrorHelper.GetDataResultError<Microsoft.Win32.SafeHandles.SafeFileHandle>("Connect Pipe : " + this.Identity.ServerName, exp);
                }
            }


            protected internal override IResult DoDisconnect(Microsoft.Win32.SafeHandles.SafeFileHandle fHandle)
            {
                // A non-null handle other than the stored one is disconnected explicitly and the
                // wrapper is cleared with false. Otherwise, including for a null handle, the
                // wrapper is cleared with true. The method returns null in both branches.
                if (fHandle != null && _SafeFileHandleClient.Handle != fHandle)
                {
                    WK32NamedPipeHelper.DisconnectNamedPipe(fHandle, false);
                    _SafeFileHandleClient.SetHandle(null, false);
                }
                else
                {
                    _SafeFileHandleClient.SetHandle(null, true);
                }
                return null;
            }

            internal override _OxPipeType PipeType
            {
                get { return _OxPipeType.ServerClient; }
            }

            /// <summary>
            /// A connected client reports PipeServer as its peer type, while the server object
            /// itself reports Server.
            /// </summary>
            public override OxPeerType PeerType
            {
                get { return OxPeerType.PipeServer; }
            }


            #endregion
        }
        #endregion

        #region IOxServer

        public event MessagingSystemHandler OnNewClient;

        public event MessagingSystemHandler OnClientAdd;

        public event MessagingSystemHandler OnClientDelete;

        public event MessagingSystemHandler OnStart;

        public event MessagingSystemHandler OnStop;


        public event MessageListenerHandler OnMessageListener;

        public event MessageListenerHandler OnListenerError;


        public event MessageListenerHandler OnDisconnect;

        public event MessageListenerHandler OnConnect;

        /// <summary>
        /// Raised once for each new waiting instance, before the default identity would be built.
        /// </summary>
        public event MessagingSystemHandler OnBuildIdentityClient;





        public IOxSettingServer Setting
        {
            get { return setting; }
        }



        private void WhileWaitClient()
        {
            do
            {

            } while (this.IsWaiting);
        }



        public bool WaitClientConnection(int milliseconds)
        {
            throw new OxNotImplementedException("Brrrrr");
        }

        #endregion

        #region constructor

        public _OxServer(string serverName)
            : this(IdentityMessagingHelper.NewServerIdentity(null, serverName))
        {
        }

        public _OxServer(IOxIdentityMessaging identity)
            : base(identity)
        {
            // Hashtable.Synchronized makes single calls thread-safe. Multi-step sequences rely on
            // lock (SyncRoot).
            clients = Hashtable.Synchronized(new Hashtable());
            // Without an explicit setting, a DefaultSettingServer is built from this server's Id.
            setting = new DefaultSettingServer(base.Id);
        }

        public _OxServer(IOxSettingServer setting)
            : base(setting.Identity)
        {
            // A null setting fails earlier, in the base call that reads setting.Identity.
            this.setting = setting;
            clients = Hashtable.Synchronized(new Hashtable());
        }
        #endregion

        #region Public Methods

        public bool IsWaiting
        {
            get { return _WaitingClient != null; }
        }

        public bool Running
        {
            get { return running; }
        }

        public void CancelWaitingClient()
        {
            lock (this.SyncRoot)
            {
                // Automatic mode cannot cancel, since there the waiting instance is replaced by
                // itself after each connect.
                if (setting.Mode == OxAddWaitingClient.Automatic)
                    throw new MessagingSystemsException("Mode " + setting.Mode);

                if(_WaitingClient == null)
                     throw new MessagingSystemsException("Waiting Client is Null");

                // Clearing the field lets AddWaitingClient create another instance.
                _WaitingClient.Dispose();
                _WaitingClient = null;
            }
        }

        public void AddWaitingClient()
        {
            lock (this.SyncRoot)
            {
                if (setting.Mode == OxAddWaitingClient.Automatic)
                    throw new MessagingSystemsException("Mode " + setting.Mode);

                // Only one waiting instance is allowed at a time. In Manual mode, Start creates
                // none, AddWaitingClient creates one, its connect event clears the field, and only
                // then may AddWaitingClient be called again.
                if (_WaitingClient != null)
                    throw new MessagingSystemsException("Is Busy " + setting.Mode);
                _WaitingClient = NewWaitingClientConnected( true);
            }
        }

        public void Start()
        {
            lock (this.SyncRoot)
            {
                // Calling Start on a running server does nothing. OnStart is raised inside the
                // lock, after the first waiting instance is created in Automatic mode.
                if (!this.running)
                {
                    this.running = true;
                    if (setting.Mode == OxAddWaitingClient.Automatic)
                    {
                        _WaitingClient = NewWaitingClientConnected(true);
                    }
                    DoEventServer(OnStart, null, null, OxMessagingSystemAction.Start);
                }
            }
        }

        public void Stop()
        {
            lock (this.SyncRoot)
            {
                // Calling Stop on a stopped server does nothing. Otherwise it disposes the waiting
                // and connected instances and raises OnStop inside the lock.
                if (this.running)
                {
                    InnerStop(true);
                }
            }
        }

        public object SyncRoot
        {
            // Returns the table's lock object, so external code locking SyncRoot also blocks the
            // table's synchronized writes.
            get { return clients.SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return true; }
        }


        public override OxPeerType PeerType
        {
            get { return OxPeerType.Server; }
        }


        public void SendMessage(object message)
        {
            lock (this.SyncRoot)
            {
                // Sends to a snapshot taken under the lock. An exception from one client stops the
                // loop, so later clients in the snapshot receive nothing.
                OxClientConnected[] toClients = CollectionUtils.CopyToArray<OxClientConnected>(clients.Values);
                foreach (OxClientConnected client in toClients)
                {
                    client.SendMessage(message);
                }
            }
        }

        public void SendMessage(IOxIdentityMessaging client, object message)
        {
            // The table is searched with the identity as key. When the key is absent,
            // MessagingSystemsException includes the identity's string form.
            if (clients.Contains(client))
            {
                ((OxClientConnected)clients[client]).SendMessage(message);
            }
            else
            {
                throw new MessagingSystemsException("client not found " + client);
            }
        }

        #endregion

        #region Class private MessagingSystemArgs

        /// <summary>
        /// Event data for server events: the server identity, the action, an optional client
        /// identity and a copy of any listener result.
        /// </summary>
        private sealed class MessagingSystemArgs : OxAgregatResult, IMessagingSystemArgs
        {
            private IOxIdentityMessaging _Identity;
            private OxMessagingSystemAction _Action;
            private IOxIdentityMessaging _IdentityClient = null;


            public IOxIdentityMessaging IdentityServer
            {
                get { return _Identity; }
            }

            public IOxIdentityMessaging IdentityClient
            {
                get { return _IdentityClient; }
                set
                {
                    // The client identity can be set once, and only on BuildIdentityClient args
                    // that started with none. Any other case throws, and the message says which
                    // rule failed.
                    if (_IdentityClient == null && _Action == OxMessagingSystemAction.BuildIdentityClient)
                    {
                        _IdentityClient = value;
                    }
                    else
                    {
                        if (_Action != OxMessagingSystemAction.BuildIdentityClient)
                            throw new MessagingSystemsException("IdentityClient read only : Action not equal " + OxMessagingSystemAction.BuildIdentityClient);
                        else
                            throw new MessagingSystemsException("IdentityClient read only : IdentityClient not null");
                    }
                }
            }


            public OxMessagingSystemAction Action
            {
                get { return _Action; }
            }

            public MessagingSystemArgs(_OxServer server, IOxIdentityMessaging identityClient, IMessageListenerArgs args, OxMessagingSystemAction action)
            {
                _Identity = server.Identity;
                _IdentityClient = identityClient;
                _Action = action;
                if (args != null)
                {
                    // The listener's result is copied into this aggregate result when one is
                    // present.
                    if (args.Result != null)
                        this.Result = ResultServiceHelper.NewResult(args.Result);
                }
            }

        }
        #endregion
    }
}
