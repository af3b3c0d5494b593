/*
 * Adapts an IOxServer to the message listener contract: Start and Stop drive the server, both
 * state flags come from its Running value, and disposal unregisters the server from the runtime's
 * server table.
 */
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.ITCReflection;
namespace Ox.Sys.ApplicationDomain
{
    internal sealed class _OxServerListener : _OxMessageListener,_IOxServerListener
    {
        #region IOxMessageListener Membres

        internal IOxServer Server
        {
            // Holds because the constructor accepts only an IOxServer.
            get { return (IOxServer)base.MessagingSystem; }
        }
        #endregion

        #region IOxMessageListenerInit Members
        public _OxServerListener(_IOxIdentityAppDomain identity, IOxServer server)
            : base(identity, server)
        {
        }
        #endregion
        #region OxAppDomain Members
        public override void Start()
        {
            Server.Start();
        }

        public override void Stop()
        {
            Server.Stop();
        }

        public override bool IsStarted
        {
            get { return Server.Running; }
        }

        public override bool IsStop
        {
            get { return !Server.Running; }
        }
        protected override void FreeMessagingSystem(ref IOxMessagingSystem messagingSystem)
        {
            // Removes the entry keyed by the server's messaging identity before dropping the
            // reference; the server itself is not stopped here.
            OxMessagingRunTime.Servers.Remove(messagingSystem.Identity);
            messagingSystem = null;
        }
        #endregion
    }
}
