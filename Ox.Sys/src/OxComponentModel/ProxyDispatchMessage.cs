using System;
using System.ComponentModel;
using System.Reflection;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Proxy de distribution de message.
    /// </summary>
    [Serializable()]
    [ToolboxItem(false)]
    public class ProxyDispatchMessage : ITCComponent, IOxProxyDispatchMessage
    {
        /// <summary>
        /// Type générique des messages typés.
        /// </summary>
        private static Type _TypeOfMessage = typeof(OxMessage<>);

        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        /// <param name="container">Conteneur IContainer de distribution.</param>
        public ProxyDispatchMessage(System.ComponentModel.IContainer container)
            : base(container)
        {
            // Dispatch is enabled by default; CanDispathMessage still requires a dispatcher for
            // the message type.
            this.Enable = true;
        }

        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        public ProxyDispatchMessage()
            : this(null) { }

        /// <summary>
        /// Distribue une instance de message.
        /// </summary>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.</returns>
        protected virtual IResult DoDispatchMessage(Object message)
        {
            // The base proxy cannot dispatch; a subclass must override the overloads it uses.
            throw new OxNotImplementedException();
        }

        /// <summary>
        /// Distribue une instance de message.
        /// </summary>
        /// <param name="messageTypeInfo">Arguments de message.</param>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.</returns>
        protected virtual IResult DoDispatchMessage(IMessageTypeInfo messageTypeInfo, Object message)
        {
            throw new OxNotImplementedException();
        }

        /// <summary>
        /// Distribue une instance de message.
        /// </summary>
        /// <param name="id">Identité de message.</param>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.</returns>
        protected virtual IResult DoDispatchMessage(String id, Object message)
        {
            throw new OxNotImplementedException();
        }

        /// <summary>
        /// Evènement déclenché après la distribution d'un message.
        /// </summary>
        public event DispatchMessageHandler OnDispatchMessage;

        /// <summary>
        /// Obtient ou définit si la distribution de message est activée.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Déclenche l'évènement de distribution.
        /// </summary>
        /// <param name="dmH">Gestionnaire d'évènement.</param>
        /// <param name="result">Résultat de distribution.</param>
        private void DoEvent(DispatchMessageHandler dmH, IResult result)
        {
            if (dmH != null)
            {
                dmH(this, result);
            }
        }

        /// <summary>
        /// Construit une instance de message.
        /// </summary>
        /// <param name="id">Identité de message.</param>
        /// <param name="data">Données du message.</param>
        /// <returns>Retourne l'instance de message.</returns>
        public Object BuildMessage(String id, Object data)
        {
            return this.BuildMessage(OxRegisterMessages.GetMessageTypeInfo(id), data);
        }

        /// <summary>
        /// Vérifie si le message donné peut être distribué.
        /// </summary>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne true si le message peut être distribué, sinon false.</returns>
        public virtual bool CanDispathMessage(Object message)
        {
            // In the designer nothing is ever dispatchable, so design surfaces never trigger
            // deliveries.
            if (this.DesignMode)
            {
                return false;
            }

            return this.CanDispathMessage(OxRegisterMessages.GetMessageTypeInfo(message));
        }

        /// <summary>
        /// Vérifie si le message donné par son identité peut être distribué.
        /// </summary>
        /// <param name="id">Identité de message.</param>
        /// <returns>Retourne true si le message peut être distribué, sinon false.</returns>
        public virtual bool CanDispathMessage(String id)
        {
            if (this.DesignMode)
            {
                return false;
            }

            return this.CanDispathMessage(OxRegisterMessages.GetMessageTypeInfo(id));
        }

        /// <summary>
        /// Vérifie si le message donné par ses arguments peut être distribué.
        /// </summary>
        /// <param name="messageTypeInfo">Arguments de message.</param>
        /// <returns>Retourne true si le message peut être distribué, sinon false.</returns>
        public virtual bool CanDispathMessage(IMessageTypeInfo messageTypeInfo)
        {
            if (this.DesignMode)
            {
                return false;
            }

            // Both the component switch and a defined dispatcher are required. DispatchMessage
            // does not check this itself; callers are expected to.
            return this.Enable && messageTypeInfo.DispatcherDefined;
        }

        /// <summary>
        /// Distribue une instance de message.
        /// </summary>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.</returns>
        public IResult DispatchMessage(Object message)
        {
            // In design mode dispatch returns null instead of a result, so callers must handle
            // null.
            if (this.DesignMode)
            {
                return null;
            }

            try
            {
                IResult result = this.DoDispatchMessage(message);
                // Subscribers are notified only after a successful dispatch; a throwing dispatch
                // raises no event.
                this.DoEvent(this.OnDispatchMessage, result);
                return result;
            }
            catch (Exception ex)
            {
                // The event handler runs inside the try, so its exceptions are wrapped the same
                // way as dispatch failures.
                throw new OxOverrideMethodAppDomainHandlerException(this.GetType().FullName, ex.FindInnerException());
            }
        }

        /// <summary>
        /// Distribue une instance de message.
        /// </summary>
        /// <param name="messageTypeInfo">Arguments de message.</param>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.</returns>
        public IResult DispatchMessage(IMessageTypeInfo messageTypeInfo, Object message)
        {
            if (this.DesignMode)
            {
                return null;
            }

            try
            {
                IResult result = this.DoDispatchMessage(messageTypeInfo, message);
                this.DoEvent(this.OnDispatchMessage, result);
                return result;
            }
            catch (Exception ex)
            {
                throw new OxOverrideMethodAppDomainHandlerException(this.GetType().FullName, ex.FindInnerException());
            }
        }

        /// <summary>
        /// Distribue une instance de message.
        /// </summary>
        /// <param name="id">Identité de message.</param>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.</returns>
        public IResult DispatchMessage(String id, Object message)
        {
            if (this.DesignMode)
            {
                return null;
            }

            try
            {
                IResult result = this.DoDispatchMessage(id, message);
                this.DoEvent(this.OnDispatchMessage, result);
                return result;
            }
            catch (Exception ex)
            {
                throw new OxOverrideMethodAppDomainHandlerException(this.GetType().FullName, ex.FindInnerException());
            }
        }

        /// <summary>
        /// Construit une instance de message.
        /// </summary>
        /// <param name="l_MessageTypeInfo">Arguments de message.</param>
        /// <param name="l_Data">Données du message.</param>
        /// <returns>Retourne l'instance de message.</returns>
        public Object BuildMessage(IMessageTypeInfo l_MessageTypeInfo, Object l_Data)
        {
            if (this.DesignMode)
            {
                return null;
            }

            Object message = null;

            // Messages without a defined dispatcher cannot be built and fall through to the
            // exception at the end.
            if (l_MessageTypeInfo.DispatcherDefined)
            {
                if (l_Data != null)
                {
                    Type dataType = l_Data.GetType();

                    // Only string input of a non-string target type is converted; any other data
                    // type is passed through unchanged even if it does not match.
                    if (dataType.Equals(typeof(String)) && !dataType.Equals(l_MessageTypeInfo.UnderlyingMessageType))
                    {
                        // IConvertible targets such as int use the utility converter, e.g. "42"
                        // becomes 42 for an Int32 message type.
                        if (ClassUtils.CheckInterface(l_MessageTypeInfo.UnderlyingMessageType, typeof(IConvertible), false))
                        {
                            l_Data = ReflexionUtils.Converter(l_Data, l_MessageTypeInfo.UnderlyingMessageType);
                        }
                        else
                        {
                            TypeConverter converter = TypeDescriptor.GetConverter(l_MessageTypeInfo.UnderlyingMessageType);

                            if (converter != null)
                            {
                                if (converter.CanConvertFrom(dataType))
                                {
                                    l_Data = converter.ConvertFrom(l_Data);
                                }
                                else
                                {
                                    throw new OxTechnicalException("CanConvert false (String to ...): " + l_MessageTypeInfo.Identity.Id + "-->" + l_MessageTypeInfo.Identity.TypeOfMessage.FullName);
                                }
                            }
                            else
                            {
                                throw new OxTechnicalException("no converter is defined (String to ...): " + l_MessageTypeInfo.Identity.Id + "-->" + l_MessageTypeInfo.Identity.TypeOfMessage.FullName);
                            }
                        }
                    }
                }
                else if (!l_MessageTypeInfo.NullSupported)
                {
                    throw new OxTechnicalException("Null not supported : " + l_MessageTypeInfo.Identity.Id + "-->" + l_MessageTypeInfo.Identity.TypeOfMessage.FullName);
                }

                if (l_MessageTypeInfo.IsUntypedMessage)
                {
                    // Untyped messages carry only the identity; the data is not attached.
                    message = new OxUntypedMessage(l_MessageTypeInfo.Identity.Id);
                }
                else
                {
                    // Builds OxMessage of the underlying type, e.g. an Int32 underlying type gives
                    // OxMessage<Int32>.
                    Type typeOfMessage = _TypeOfMessage.MakeGenericType(new Type[] { l_MessageTypeInfo.UnderlyingMessageType });
                    // The order must match a constructor taking identity, underlying type and
                    // data.
                    Object[] arguments = new Object[] { l_MessageTypeInfo.Identity.Id, l_MessageTypeInfo.UnderlyingMessageType, l_Data };
                    // NonPublic lets construction go through a non-public constructor of the
                    // message type.
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                         BindingFlags.FlattenHierarchy | BindingFlags.InvokeMethod | BindingFlags.CreateInstance;
                    message = Activator.CreateInstance(typeOfMessage, flags, null, arguments, null);
                }

                return message;
            }

            throw new OxTechnicalException(l_MessageTypeInfo.Identity.Id + " --> Dispatch not defined");
        }
    }
}
