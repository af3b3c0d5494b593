/*
 * Keeps a set of messaging clients, each tied to a server identity, and relays their events to its
 * own subscribers. NewClient builds a client from an identity, refuses a second client for the
 * same server, stores it and subscribes this list's handlers. The Remove methods disconnect the
 * client, unsubscribe the handlers and drop it. Every lookup uses a private predicate that matches
 * by server name string, by identity or by another client. Methods that act on one client find it
 * under the lock but call it after the lock is released, whereas the ...All methods and the
 * broadcast hold the lock for their whole loop.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;


using Ox.Sys.MessagingSystems.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

using IxdeNia.Sys;
using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

using Ox.Sys.ModelException;

namespace Ox.Sys.MessagingSystems
{
    /// <summary>
    /// Thread-safe list of clients, each bound to one server identity. Adding, removing,
    /// whole-list loops and lookups by name or identity run under syncRoot.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _OxClientList : ITCIdentifInstanceComparer<string, IOxClientList>, IOxClientList, _IOxEventsMessage
    {

        /// <summary>
        /// Holds the OxClient instances that this list creates in NewClient; it is freed when the
        /// list is disposed.
        /// </summary>
        private ITCInterfaceList<OxClient, IOxClient> list;

        #region Variable(s)

        // L'objet de synchronisation
        private object syncRoot = new object();

        #endregion

        #region Event

        /// <summary>
        /// These events are raised again from every listed client; the sender passed on is the
        /// client that raised the event, not this list.
        /// </summary>
        public event MessageListenerHandler OnMessageListener;

        public event MessageListenerHandler OnDisconnect;

        public event MessageListenerHandler OnConnect;

        public event MessageListenerHandler OnListenerError;

        /// <summary>
        /// User's method to control the server's name is not dupli a other
        /// </summary>
        /// <param name="instanceClient"></param>
        private void InnerCheck(Object instanceClient)
        {
            if (instanceClient==null)
                throw new OxArgumentNullException("instanceClient)");

            // A match under the same predicate used for lookups means a client for that server
            // already exists, and the exception carries the instance's ToString text.
            using (FindClientByServerIdentity check = new FindClientByServerIdentity(instanceClient, this.list))
            {
                if (check.Find() != null)
                {
                    throw new ServerDuplicateException(instanceClient.ToString());
                }
            }
        }
        /// <summary>
        /// Attached to every listed client's ExpliciteDisposed event. A client must be removed,
        /// which unsubscribes this handler, before it is disposed; otherwise this throws with the
        /// client's server name.
        /// </summary>
        private void client_UnhautorizedExpliciteDisposed(object sender, System.EventArgs e)
        {
            throw new UnauthorizedReleaseException(((IOxClient)sender).Id.ServerName);
        }

        private void client_ListenerError(object sender, IMessageListenerArgs args)
        {
            // With no subscriber, the error is dropped without notice.
            if (this.OnListenerError != null)
                this.OnListenerError(sender, args);
        }

        private void client_Listener(object sender, IMessageListenerArgs args)
        {

            // Routing: ReceivedMessage and SentMessage go to OnMessageListener, Disconnect to
            // OnDisconnect, Connect to OnConnect, and Started and Stopped are ignored. Any other
            // action throws OxTechnicalException with the action's name. Each event is raised only
            // when it has subscribers.
            switch(args.Action)
            {
                case MessageListenerAction.ReceivedMessage:
                case MessageListenerAction.SentMessage:
                    if (this.OnMessageListener != null)
                        this.OnMessageListener(sender, args);
                    break;
                case MessageListenerAction.Disconnect:
                    if (this.OnDisconnect != null)
                        this.OnDisconnect(sender, args);
                    break;

                case MessageListenerAction.Connect:
                    if (this.OnConnect != null)
                        this.OnConnect(sender, args);
                    break;
                case MessageListenerAction.Started:
                case MessageListenerAction.Stopped:
                    break;
                default:
                    throw new OxTechnicalException(args.Action.ToString());

            }


        }

        /// <summary>
        /// Unsubscribing with new delegate objects still works because delegate equality compares
        /// the target and the method, so the handlers added here are the ones removed.
        /// </summary>
        private void setEventOxClient(IOxClient client, bool enabled)
        {
            if(enabled)
            {
                client.ExpliciteDisposed += new EventHandler(client_UnhautorizedExpliciteDisposed);
                client.OnConnect += new MessageListenerHandler(client_Listener);
                client.OnDisconnect += new MessageListenerHandler(client_Listener);
                client.OnListenerError += new MessageListenerHandler(client_ListenerError);
                client.OnMessageListener += new MessageListenerHandler(client_Listener);
            }
            else
            {
                client.ExpliciteDisposed -= new EventHandler(client_UnhautorizedExpliciteDisposed);
                client.OnConnect -= new MessageListenerHandler(client_Listener);
                client.OnDisconnect -= new MessageListenerHandler(client_Listener);
                client.OnListenerError -= new MessageListenerHandler(client_ListenerError);
                client.OnMessageListener -= new MessageListenerHandler(client_Listener);
            }


        }
        #endregion

        #region Constructor(s)

        /// <summary>
        /// The list's id defaults to the friendly name of the current application domain.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert,Flags=ReflectionPermissionFlag.MemberAccess)]
        internal _OxClientList():this(AppDomain.CurrentDomain.FriendlyName)
        {
        }

        /// <summary>
        /// Passes the id to the base class together with a case-insensitive string comparer.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert,Flags=ReflectionPermissionFlag.MemberAccess)]
        internal _OxClientList(string id)
            : base(id, new ITCInsensitiveStringComparer(), true)
        {

            this.list = new ITCInterfaceList<OxClient, IOxClient>();

        }

      
        #endregion


        #region IITCDisposable Member

        /// <summary>
        /// The finally block makes sure the base class dispose runs even if freeing the client list
        /// throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref list);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion



        #region IOxEntryList Member(s)

        /// <summary>
        /// Read without taking syncRoot.
        /// </summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        public bool IsSynchronized
        {
            // Reports true because the members lock syncRoot. Monitor locks are reentrant, so a
            // caller that holds SyncRoot can still call these members on the same thread to group
            // several operations.
            get { return true; }
        }

        public bool Contains(IOxIdentityMessaging identity)
        {
            lock (this.syncRoot)
            using (FindClientByServerIdentity find = new FindClientByServerIdentity(identity, this.list))
            {
                return find.Find() != null;
            }

        }

        public bool Contains(string nameServer)
        {
            // A blank name throws instead of returning false.
            if (STRUtils.IsNullOrWhiteSpace(nameServer))
                throw new OxArgumentException("nameServer");

            lock (this.syncRoot)
            using (FindClientByServerIdentity find = new FindClientByServerIdentity(nameServer, this.list))
            {
                return find.Find()!=null;
            }
        }

        public bool Contains(IOxClient client)
        {
            if (client == null)
                throw new OxArgumentNullException("server");

            lock (this.syncRoot)
             using (FindClientByServerIdentity find = new FindClientByServerIdentity(client, this.list))
            {
                return find.Find() != null;
            }
        }

        /// <summary>
        /// Create an empty instance OxMessagingClient
        /// For server, use clientName==serverName
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public IOxClient NewClient(string serverName)
        {
            // Example: NewClient("srv") in a domain named "App" builds a local identity with
            // server "srv" and name "App".
            return this.NewClient(serverName, AppDomain.CurrentDomain.FriendlyName);
        }

        public IOxClient NewClient(string serverName, string clientName)
        {
            // The identity is built with no owner.
            return this.NewClient(IdentityMessagingHelper.NewLocalClientIdentity(null, serverName, clientName));
        }

        public IOxClient NewClient(IOxIdentityMessaging identity)
        {

            // The duplicate check, creation, insertion and event subscription all run under one
            // lock, so two threads cannot both pass the check for the same server.
            lock (this.syncRoot)
            {

                this.InnerCheck(identity);

                OxClient client = new OxClient(identity);

                this.list.Add(client);

                this.setEventOxClient(client, true);

                return client;
            }

            
        }



        #endregion

        #region IOxClientList Member(s)

        public IOxClient GetClient(string serverName)
        {
            if (STRUtils.IsNullOrWhiteSpace(serverName))
                throw new OxArgumentException("serverName");

            lock (this.syncRoot)
            {
                using (FindClientByServerIdentity find = new FindClientByServerIdentity(serverName, this.list))
                {
                    OxClient client = find.Find();
                    // An unknown server throws instead of returning null, so Connect, Disconnect,
                    // Remove and SendMessage by identity or name also throw
                    // ServerNotFoundException for unknown servers.
                    if (client == null) throw new ServerNotFoundException(serverName);
                    return client;
                }
            }
            
        }

        public IOxClient GetClient(IOxIdentityMessaging identity)
        {
            if(identity==null)
                throw new OxArgumentNullException("identity");

            lock (this.syncRoot)
            {
                using (FindClientByServerIdentity find = new FindClientByServerIdentity(identity, this.list))
                {
                    OxClient client = find.Find();
                    if (client == null) throw new ServerNotFoundException(identity.ServerName);
                    return client;
                }
            }
                
        }


        public void RemoveAll()
        {
            lock (this.syncRoot)
            {

                // Each client is disconnected before its handlers are removed, so any disconnect
                // event it raises during Disconnect still reaches this list's subscribers.
                foreach (OxClient client in this.list)
                {
                    client.Disconnect();
                    this.setEventOxClient(client, false);
                }

                this.list.Clear(true);
                
            }          

        }


        /// <summary>
        /// Same order as RemoveAll, including removing the ExpliciteDisposed guard. The caller's
        /// variable is set to null so it no longer points at the removed client.
        /// </summary>
        public void Remove (ref IOxClient client)
        {
            lock (this.syncRoot)
            {
                client.Disconnect();
                this.setEventOxClient(client, false);
                this.list.Remove(client);
                client = null;
            }
        }

        public void Remove(string serverName)
        {
            // An unknown name throws from GetClient before anything is disconnected or removed.
            IOxClient client = this.GetClient(serverName);
            this.Remove(ref client);
        }


        public void Remove(IOxIdentityMessaging identity)
        {

            IOxClient client = this.GetClient(identity);
            this.Remove(ref client);

        }

        public void Connect(IOxIdentityMessaging identity)
        {
            // The lookup takes the lock, but Connect runs after the lock is released.
            this.GetClient(identity).Connect();          
        }

        public void Disconnect(IOxIdentityMessaging identity)
        {
            this.GetClient(identity).Disconnect();
        }

        public void ConnectAll()
        {
            lock (this.syncRoot)
            {
                // The lock is held while every client connects, so other threads wait for the
                // whole loop; because the lock is reentrant, a handler running on the same thread
                // can still call back into the list.
                foreach (OxClient client in this.list)
                    client.Connect();
            }
        }

        public void DisconnectAll()
        {
            lock (this.syncRoot)
            {
                foreach (OxClient client in this.list)
                    client.Disconnect();
            }
        }

        /// <summary>
        /// Sends the same data to every client in list order. An exception from one client ends the
        /// loop, and later clients receive nothing.
        /// </summary>
        public void SendMessage(Object data)
        {
            lock (this.syncRoot)
            {
                foreach (OxClient client in this.list)
                    client.SendMessage(data);
            }
        }

        public void SendMessage(IOxIdentityMessaging identity, Object data)
        {

            this.GetClient(identity).SendMessage(data);
        }

        public void SendMessage(string serverName, Object data)
        {
            this.GetClient(serverName).SendMessage(data);
        }

        #endregion


        #region FindClient

        /// <summary>
        /// Predicate used by every lookup; the type of the searched value sets the comparison mode
        /// once, when the predicate is constructed.
        /// </summary>
        private sealed class FindClientByServerIdentity : ITCAbstractPredicate<OxClient, Object>
        {

            bool isString;
            public FindClientByServerIdentity(object value,IEnumerable<OxClient> values)
                : base(value,values)
            {
                isString = (TypeUtils.TypeToEnumType(value.GetType())==ITCTypeDotNet.tdn_String);
            }

            #region ITCAbstractPredicate<OxClient,Object> Member(s)

            /// <summary>
            /// A string is compared with the Id of each client's ServerIdentity, and an
            /// IOxIdentityMessaging with the ServerIdentity itself. Any other value is cast to
            /// IOxClient and its ServerIdentity is compared, so a value of another type throws
            /// InvalidCastException.
            /// </summary>
            protected override bool FctPredicate(OxClient val)
            {
                if (isString)
                    return val.ServerIdentity.Id.Equals(this.Value);
                
                IOxIdentityMessaging ii = this.Value as IOxIdentityMessaging;
                if(ii!=null)
                    return val.ServerIdentity.Equals(ii); // compare serveur
                       
                return val.ServerIdentity.Equals(((IOxClient)this.Value).ServerIdentity);


            }
            #endregion
        }

        #endregion

       
     

    }
}
