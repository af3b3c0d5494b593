/*
 * Base attribute that carries a message id together with an optional handler type and a
 * NullSupported flag. During registration it acts as the factory that turns these into a
 * MessageTypeInfo. The protected constructor requires a non-blank id and sets NullSupported to
 * true; the internal parameterless one leaves the id null and NullSupported false.
 */
using System;

using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

using IxdeNia.Sys.Utils;


namespace Ox.Sys.OxComponentModel
{
    public abstract class _IdMessageAttribute : OxBaseAttribute
    {
        readonly String id;

        Boolean nullSupported;

        Type handlerMessage;

        /// <summary>
        /// The new entry takes this attribute's handler and NullSupported value, alongside the
        /// identity and dispatch flag chosen by the caller.
        /// </summary>
        internal MessageTypeInfo NewMessageTypeInfo(OxIdentityMessage identity, Boolean enabledDispatchMessage)
        {
            return new MessageTypeInfo(identity, handlerMessage,enabledDispatchMessage) {  NullSupported = this.nullSupported };
        }

        public String Id
        {
            get
            {
                return this.id;
            }
        }

        public Type HandlerMessage
        {
            get
            {
                return this.handlerMessage;
            }
            // A non-null handler is validated by MessageTypeInfo.CheckHandler when it is set;
            // assigning null clears it without any check.
            set
            {
                handlerMessage = value;

                if (this.handlerMessage != null)
                {
                    MessageTypeInfo.CheckHandler(this.handlerMessage);
                }
            }
        }

        public Boolean NullSupported
        {
            get
            {
                return this.nullSupported;
            }
            set
            {
                this.nullSupported = value;
            }
        }

        internal _IdMessageAttribute()
        {
        }

        protected _IdMessageAttribute(String id)
        {
            if ( STRUtils.IsNullOrWhiteSpace(id) )
            {
                throw new OxArgumentException("id not defined");
            }

            this.nullSupported = true;

            this.id = id;
        }
    }
}
