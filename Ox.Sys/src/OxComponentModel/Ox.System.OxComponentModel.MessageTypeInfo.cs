/*
 * Describes one registered message kind by pairing its OxIdentityMessage with the handler that
 * processes it, and fixes at construction how DispatchMessage behaves. The constructor gets the
 * underlying type, the untyped flag and the user-message flag from OxRegisterMessages. It then
 * binds the _DispatchMessage delegate either to InnerDispatchMessage with a handler created by
 * reflection, or to a method that always throws. Dispatch and ReadMessage apply the same checks:
 * the message type must be authorized and must match the registered type, and a typed wrapper may
 * be empty only when null is supported. Equality, hashing and text all come from the identity.
 */
using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.RegisterClasse.Classes;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    [NoRegisterType()]
    [UnauthorizedRegistrationMessage()]
    internal sealed class MessageTypeInfo : OxObject, IMessageTypeInfo
    {
        /// <summary>
        /// The constructor subscribes to this identity's ExpliciteDisposed event, so an explicit
        /// dispose of the identity surfaces as an exception to whoever triggered it.
        /// </summary>
        readonly OxIdentityMessage identityMessage;
        /// <summary>
        /// Starts as the user-message flag in the constructor and can be changed only through the
        /// internal setter, which refuses false for untyped messages.
        /// </summary>
        bool nullSupported;
        bool isUntypedMessage;
        
        IOxHandlerMessage handler;

        /// <summary>
        /// Null means no handler type was supplied. DispatcherDefined reports only this, so it can
        /// be true even when dispatch was disabled and no handler was created.
        /// </summary>
        Type _HandlerTypeof;
        /// <summary>
        /// Bound once in the constructor; DispatchMessage only forwards to it.
        /// </summary>
        IxdeNia.Sys.ITCGEventTypeSenderHandle<IResult, object> _DispatchMessage;
        Type underlyingMessageType;

        bool _IsUserMessageType;

        internal static void CheckHandler(Type typeOfHandler)
        {
            // Rejects a handler type that fails CheckInterface against IOxHandlerMessage, naming
            // both types in the exception.
            if (!typeOfHandler.CheckInterface(_TypeOfIOxHandlerMessage, false))
                throw new OxInvalidCastException(typeOfHandler.FullName + " : handler not implemented : " + _TypeOfIOxHandlerMessage.FullName);
        }
        
        void identityMessage_ExpliciteDisposed(object sender, EventArgs e)
        {
            throw new OxTechnicalException("OxIdentityMessage : ExpliciteDispose not authorized");
        }

        protected override void ExpliciteDispose()
        {
            // Explicit disposal always throws, but the finally block runs the base disposal before
            // the exception leaves this method.
            try
            {
                throw new OxTechnicalException("MessageTypeInfo : ExpliciteDispose not authorized");
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        private IResult InnerUnhautrizedDispatchMessage(object data)
        {
            // Bound when dispatch is disabled or no handler type exists; every call fails with the
            // id and the registered type in the message.
            throw new DispatchMessageException(identityMessage.Id + " --> " + identityMessage.TypeOfMessage.FullName);
        }
        private IResult InnerDispatchMessage(object message)
        {
            if (message == null)
                throw new OxArgumentNullException("message");

            if (!OxRegisterMessages.IsAuthorizedMessageType(message.GetType()))
                throw new InvalideTypeMessageException(message.GetType().FullName);

            
            // The runtime type is reduced through GetUnderlyingType before matching. It passes if
            // ClassIs succeeds against either the stored underlying type or the registered type;
            // otherwise both names and the id go into the exception.
            Type messageTypeof = OxRegisterMessages.GetUnderlyingType(message.GetType());
            if (!messageTypeof.ClassIs(underlyingMessageType) && !messageTypeof.ClassIs(identityMessage.TypeOfMessage))
                throw new InvalideTypeMessageException(message.GetType().FullName + " != " + identityMessage.TypeOfMessage.FullName + "(" + identityMessage.Id + ")");

            // Untyped registrations skip the value checks and go straight to the handler. For
            // typed ones, an empty _IOxMessage wrapper is refused unless nullSupported, and any
            // other object must itself be a user message type.
            bool typedMessage = !isUntypedMessage;
            if (typedMessage)
            {
                if (message is _IOxMessage)
                {
                    _IOxMessage oxMessage = (_IOxMessage)message;

                    if (!nullSupported && !oxMessage.HasValue)
                        throw new RegisterMessagesException(string.Format("NullableMessage not authorized : {0}-->{1}", identityMessage.Id, identityMessage.TypeOfMessage.FullName));
                }
                else if(!OxRegisterMessages.IsUserMessageType(messageTypeof))
                {
                    throw new NotUserMessageTypeException(messageTypeof.FullName + " : " + message.ToString());
                }
            }
            // The message is passed to the handler as received, still wrapped, unlike ReadMessage,
            // which unwraps it.
            return handler.Dispatch(message);
        }

        public Type UnderlyingMessageType { get { return underlyingMessageType; } }

        public bool DispatcherDefined { get { return null != _HandlerTypeof; } }

        public bool IsUserMessageType { get { return _IsUserMessageType; } }

        public bool IsUntypedMessage { get { return isUntypedMessage; } }

        /// <summary>
        /// Validates like InnerDispatchMessage but matches the requested T instead of the message's
        /// own type. It also decides typed versus untyped from the incoming message's type rather
        /// than the stored flag.
        /// </summary>
        public T ReadMessage<T>(object message)
        {
            if (message == null)
                throw new OxArgumentNullException("message");

            Type typeOfMessage = message.GetType();
            Type typeOfT = typeof(T);
            if (!OxRegisterMessages.IsAuthorizedMessageType(typeOfMessage))
                throw new InvalideTypeMessageException(typeOfMessage.FullName);

            if (!typeOfT.ClassIs(underlyingMessageType) && !typeOfT.ClassIs(identityMessage.TypeOfMessage))
                throw new InvalideTypeMessageException(typeOfT.FullName + " != " + identityMessage.TypeOfMessage.FullName + "(" + identityMessage.Id + ")");
            
            object result = message;
            bool typedMessage = !OxRegisterMessages.IsUntypedMessage(typeOfMessage);
            if (typedMessage)
            {
                if (message is _IOxMessage)
                {
                    _IOxMessage oxMessage = (_IOxMessage)message;

                    if (!nullSupported && !oxMessage.HasValue)
                        throw new RegisterMessagesException(string.Format("NullableMessage not authorized : {0}-->{1}", identityMessage.Id, identityMessage.TypeOfMessage.FullName));
                    // A typed wrapper is unwrapped before the cast: a wrapper holding 5 read as
                    // int returns 5. Other objects are cast as they are, and a cast that does not
                    // fit throws InvalidCastException.
                    result = oxMessage.GetValueOrDefault();
                }
                else if(!OxRegisterMessages.IsUserMessageType(typeOfMessage))
                {
                    throw new NotUserMessageTypeException(typeOfMessage.FullName + " : " + message.ToString());
                }
            }
            return (T)result;
        }

        public IResult DispatchMessage(object data)
        {
            return _DispatchMessage(data);
        }

        public Type HandlerTypeof { get { return this._HandlerTypeof; } }

        public OxIdentityMessage Identity
        {
            get
            {
                return this.identityMessage;
            }
        }
        public string Id
        {
            get { return this.identityMessage.Id; }
        }
        public Type Type
        {
            get { return this.identityMessage.TypeOfMessage; }
        }
        public bool NullSupported
        {
            get { return nullSupported; }
            // Untyped messages must support null, so setting false on one throws.
            internal set 
            {
                this.nullSupported = value;
                if (isUntypedMessage && !this.nullSupported)
                    throw new RegisterMessagesException("Invalid rules : NullSupported = True for " + this.identityMessage.Id + " --> " + identityMessage.TypeOfMessage.FullName);
            }
        }

        internal IOxHandlerMessage Handler { get { return this.handler; } }

        internal MessageTypeInfo(OxIdentityMessage identity, Type handlerTypeof, bool enabledDispatchMessage)
        {
            this.identityMessage = identity;
            this.identityMessage.ExpliciteDisposed += new EventHandler(identityMessage_ExpliciteDisposed);

            this._HandlerTypeof = handlerTypeof;
            
            this.underlyingMessageType = OxRegisterMessages.GetUnderlyingType(identity.TypeOfMessage);
            this.isUntypedMessage = OxRegisterMessages.IsUntypedMessage(identity.TypeOfMessage);
            this._IsUserMessageType = OxRegisterMessages.IsUserMessageType(this.identityMessage.TypeOfMessage);
            
            // User message types accept empty messages by default; other types must opt in through
            // NullSupported.
            this.nullSupported = _IsUserMessageType;
            
            // A handler is created only when dispatch is enabled and a handler type is given. The
            // instance is cast to IOxHandlerMessage, so a type that does not implement it fails
            // here with InvalidCastException.
            if (enabledDispatchMessage)
            {
                if (this._HandlerTypeof != null)
                {
                    this.handler = (IOxHandlerMessage)this._HandlerTypeof.CreateInstanceWithReflectionPermission();
                    this._DispatchMessage = new IxdeNia.Sys.ITCGEventTypeSenderHandle<IResult, object>(InnerDispatchMessage);
                    return;
                }
            }
            this._DispatchMessage = new IxdeNia.Sys.ITCGEventTypeSenderHandle<IResult, object>(InnerUnhautrizedDispatchMessage);

            return;
        }

        /// <summary>
        /// Two infos are equal when their identities are equal. Any other object is handed to the
        /// identity's own Equals, so an info can equal whatever its identity accepts.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is MessageTypeInfo)
                return identityMessage.Equals(((MessageTypeInfo)obj).identityMessage);
            return this.identityMessage.Equals(obj);
        }

        public sealed override int GetHashCode()
        {
            return this.identityMessage.GetHashCode();
        }

        public sealed override string ToString()
        {
            return this.identityMessage.ToString();
        }

        IOxIdentityMessage IMessageTypeInfo.Identity
        {
            get { return identityMessage; }
        }


        public bool IsOxMessage(object message)
        {
            return message is IOxMessage;
        }


        /// <summary>
        /// A direct cast: an object of another type throws InvalidCastException, while null comes
        /// back as null.
        /// </summary>
        public IOxMessage Cast(object message)
        {
            return (IOxMessage)message;
        }


        public IOxMessage<T> Cast<T>(object message)
        {
            return (IOxMessage<T>)message;
        }

        readonly static Type _TypeOfIOxHandlerMessage = typeof(IOxHandlerMessage);
    }
}
