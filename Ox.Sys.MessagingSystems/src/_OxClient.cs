/*
 * Base for a messaging client bound to one server identity. It owns an OxMessageListener, created
 * in the constructor with the identity's buffer size and handed this instance; the explicit
 * _IOxCallBackListener members then give the listener the subclass's DoConnect, DoDisconnect and
 * PipeType. Events, state, connection and sending all forward to that listener, and listener
 * errors become this client's result. Disposal frees the listener, after which the error handler
 * ignores late notifications.
 */
using Ox.Sys.MessagingSystems.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.MessagingSystems
{
    /// <summary>
    /// Shows the server name, client name, concrete type and pipe type in the debugger.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ServerName = {ServerName}; Name={Name}; TypeOfClient={GetType().Name}; PipeType={PipeType} ")]
    internal abstract class _OxClient : _OxMessagingSystem, IOxClient, _IOxClient, IOxEventsMessage, _IOxCallBackListener
    {
        #region Variable private

        OxMessageListener listener;
        private IOxIdentityMessaging serverIdentity;
        /// <summary>
        /// volatile so a thread polling IsRequesting sees the flag written by the sending thread
        /// without taking a lock.
        /// </summary>
        private volatile bool requesting;

        #endregion

        #region Event client
        /// <summary>
        /// Subscriptions are stored on the listener, not on this client.
        /// </summary>
        public event MessageListenerHandler OnStartedListener
        {
            add { listener.OnStartedListener += value; }
            remove { listener.OnStartedListener -= value; }
        }

        public event MessageListenerHandler OnStoppedListener
        {
            add { listener.OnStoppedListener += value; }
            remove { listener.OnStoppedListener -= value; }
        }

        public event MessageListenerHandler OnMessageListener
        {
            add { listener.OnMessageListener += value; }
            remove { listener.OnMessageListener -= value; }
        }

        public event MessageListenerHandler OnDisconnect
        {
            add { listener.OnDisconnect += value; }
            remove { listener.OnDisconnect -= value; }
        }

        public event MessageListenerHandler OnConnect
        {
            add { listener.OnConnect += value; }
            remove { listener.OnConnect -= value; }
        }
        public event MessageListenerHandler OnListenerError
        {
            add { listener.OnListenerError += value; }
            remove { listener.OnListenerError -= value; }
        }
        #endregion

        #region Des class


        /// <summary>
        /// Each subclass implements this to open the pipe handle. The listener reaches it through
        /// _IOxCallBackListener.DoConect.
        /// </summary>
        protected internal abstract IDataResult<Microsoft.Win32.SafeHandles.SafeFileHandle> DoConnect();

        protected internal abstract IResult DoDisconnect(Microsoft.Win32.SafeHandles.SafeFileHandle fHandle);


        #region IOxCallBackListener


        IDataResult<Microsoft.Win32.SafeHandles.SafeFileHandle> _IOxCallBackListener.DoConect()
        {
            return this.DoConnect();
        }

        IResult _IOxCallBackListener.DoDisconnect(Microsoft.Win32.SafeHandles.SafeFileHandle fHandle)
        {
            return this.DoDisconnect(fHandle);
        }

        internal abstract _OxPipeType PipeType { get; }

        _OxPipeType _IOxCallBackListener.PipeType
        {
            get { return this.PipeType; }
        }

        IOxMessagingSystem _IOxCallBackListener.Messaging
        {
            get { return this; }
        }
        #endregion

        #endregion

        #region Metode Public IOxClient

        public void SendMessage(object message)
        {
            // The flag is cleared in finally, so IsRequesting returns to false even when the
            // listener throws.
            requesting = true;
            try
            {
                listener.SendMessage(message);
            }
            finally
            {
                requesting = false;
            }
        }

        /// <summary>
        /// Envoie au serveur <paramref name="server"/>, qui doit être celui du client.
        /// </summary>
        public void SendMessage(IOxIdentityMessaging server, object message)
        {
            // A null server skips the check and sends to the client's own server. Any other
            // identity must equal serverIdentity, otherwise ServerNotFoundException names it.
            if (server != null && !server.Equals(serverIdentity))
                throw new ServerNotFoundException(server.ServerName);
            SendMessage(message);
        }

        /// <summary>
        /// True pendant l'envoi d'un message.
        /// </summary>
        public bool IsRequesting
        {
            get { return requesting; }
        }

        public OxStateListener State
        {
            get { return listener.State; }
        }

        public bool Connected
        {
            get { return listener.Connected; }
        }


        #endregion

        #region Disposable Patern

        protected override void ExpliciteDispose()
        {
            try
            {
                // A null listener is what listener_OnError checks to ignore errors that arrive
                // after disposal.
                ClassUtils.FreeAndNull(ref listener);
                serverIdentity = null;
            }
            finally
            {
                // Runs in finally so the base cleanup happens even if freeing the listener throws.
                base.ExpliciteDispose();
            }
        }

        internal _OxClient(IOxIdentityMessaging identity, IOxIdentityMessaging serverIdentity)
            : base (identity)
        {
            // This is checked before the listener exists, so a missing server identity fails
            // without creating one.
            if (serverIdentity == null)
                throw new OxArgumentNullException("serverIdentity");
            this.serverIdentity = serverIdentity;
            listener = new OxMessageListener(this, identity.BufferSize);
            listener.OnListenerError += new MessageListenerHandler(listener_OnError);
            // The identity's state is checked only after the listener is built. The exception
            // takes its details from the Identity result held by the base class.
            if (!identity.IsOk)
                throw new MessagingSystemsException(Identity.Result.ErrorDetails, Identity.Result.Error);
        }


        #endregion

        #region Protected

        void listener_OnError(object sender, IMessageListenerArgs args)
        {
            // The error of a disconnect reaches its handler after the disconnect event, which
            // may have disposed this client already, or be disposing it on another thread.
            if (listener == null || ITCDisposing || DestroyType != IxdeNia.Sys.ITCDestroyType.dt_None)
                return;
            // The listener's result is copied into a new result, which becomes this client's
            // result.
            SetResult(ResultServiceHelper.NewResult(args.Result));
        }

        #endregion

        #region Public

        public void Connect()
        {
            listener.Connect();
        }

        public void Disconnect()
        {
            listener.Disconnect();
        }

        public IOxIdentityMessaging ServerIdentity
        {
            get { return serverIdentity; }
        }
        #endregion
    }
}
