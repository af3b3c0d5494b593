/*
 * Adapts an IOxClient to the message listener contract: starting connects, stopping disconnects,
 * and both state flags read the client's Connected value, so they are always opposite.
 */
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.ApplicationDomain
{
    internal sealed class _OxClientListener : _OxMessageListener
    {
        #region IOxMessageListener Membres

        public IOxClient Client
        {
            // The constructor only accepts an IOxClient as the messaging system, so this cast
            // holds.
            get { return (IOxClient)base.MessagingSystem; }
        }
        #endregion

        #region IOxMessageListenerInit Members
        public _OxClientListener(_IOxIdentityAppDomain identity, IOxClient client)
            : base(identity, client)
        {
        }
        #endregion
        #region OxAppDomain Members
        public override void Start()
        {
            Client.Connect();
        }

        public override void Stop()
        {
            Client.Disconnect();
        }

        public override bool IsStarted
        {
            get { return Client.Connected; }
        }

        public override bool IsStop
        {
            get { return !Client.Connected; }
        }
        protected override void FreeMessagingSystem(ref IOxMessagingSystem messagingSystem)
        {
            // Disposal only drops the reference; unlike the server listener it does not disconnect
            // the client or unregister anything.
            messagingSystem = null;
        }
        #endregion
    }
}
