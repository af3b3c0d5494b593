/*
 * Forwards a dispatched message to other application domains, but only when the current domain is
 * not the entry domain. Both single-key overloads first resolve the message's type info, from the
 * message or from an id, and then hand off to the overload that takes type info. That overload
 * raises SendTo so subscribers can name the target domains, sends the message to each of them, and
 * otherwise falls back to the owning domain. Every path returns null, so callers get no result
 * back from the dispatch.
 */
namespace Ox.Sys.ApplicationDomain
{    
    using Ox.Sys.OxComponentModel;
    using IxdeNia.Sys.Utils;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
              

    [ToolboxItem(true)]
    [DesignerCategory("OxMessaging.AppDomain")]
    [Serializable]
    public sealed class AppDomainProxyDispatchMessage : ProxyDispatchMessage
    {
        public event GetIdentityAppDomainHandler SendTo;
        
        /// <summary>
        /// Returns null when SendTo has no handler. Otherwise one args object is shared by every
        /// attached handler, so after the call Identities holds whatever was left there last. The
        /// value is read before the using block disposes args.
        /// </summary>
        private IOxIdentityAppDomain[] SendToEvent(IMessageTypeInfo MessageTypeInfo, object Message)
        {
            IOxIdentityAppDomain[] identities = null;

            if (null != this.SendTo)
            {
                using (GetIdentityAppDomainArgs args = new GetIdentityAppDomainArgs())
                {
                    args.Message = Message;
                    args.MessageTypeInfo = MessageTypeInfo;
                    SendTo(this, args);
                    identities = args.Identities;
                }
            }
            else
            {
                return null;
            }

            return identities;
        }

        public AppDomainProxyDispatchMessage(IContainer container) : base(container)
        {

        }

        public AppDomainProxyDispatchMessage()
        {

        }
       
        protected override IResult DoDispatchMessage(object message)
        {
            
            // Resolves type info from the message itself before taking the common path.
            return DoDispatchMessage(OxRegisterMessages.GetMessageTypeInfo(message), message);
        }

        protected override IResult DoDispatchMessage(IMessageTypeInfo messageTypeInfo, object message)
        {

            // In the entry domain nothing is sent and null comes back at once.
            if (!OxRuntimeAppDomain.CurrentDomain.Identity.IsEntryAppDomain)
            {
                IOxIdentityAppDomain[] identities = SendToEvent(messageTypeInfo, message);
                

                // If the handlers supplied identities, the message goes to each domain in array
                // order. Otherwise it goes to the owning domain.
                if (CollectionUtils.IsElementArray(identities))
                {
                    foreach (IOxIdentityAppDomain identity in identities)
                    {
                        OxRuntimeAppDomain.CurrentDomain.SendMessage(identity, message, false);
                    }
                }
                else
                {
                    OxRuntimeAppDomain.CurrentDomain.SendMessageOwner(message, false);
                }
                // Null is returned even after sending, so no send outcome reaches the caller.
                return null;
            }
           
            return null;
        }

        protected override IResult DoDispatchMessage(string id, object message)
        {
            // Same as the message overload, but the type info is looked up by its registered id.
            return DoDispatchMessage(OxRegisterMessages.GetMessageTypeInfo(id), message);
        }

    }
}
