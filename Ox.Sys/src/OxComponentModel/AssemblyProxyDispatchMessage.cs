using System;
using System.ComponentModel;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.RegisterClasse.Classes;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Assembly Proxy de distribution de message : l'assembly coté client sera l'émetteur et l'assembly coté serveur sera le récepteur. <seealso cref="ProxyDispatchMessage"/>
    /// </summary>
    /// <example>
    /// Imaginez que vous souhaitez connecter un robinet d'eau froide, d'eau chaude et d'une commande de régulateur (message commun définissant ce qui doit être fait).
    /// Un robinet, c'est le component proxy de distribution de messages. Il a un état, une source.
    /// D'autre part, votre chaudot sera votre Dispatcher de message <see cref="DispatchMessageHandler"/>.
    /// </example>
    [Serializable()]
    [ToolboxItem(true)]
    [DesignerCategory("OxMessaging")]
    public sealed class AssemblyProxyDispatchMessage : ProxyDispatchMessage
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        /// <param name="container">Conteneur IContainer de distribution.</param>
        public AssemblyProxyDispatchMessage(System.ComponentModel.IContainer container)
            : base(container) { }

        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        public AssemblyProxyDispatchMessage()
            : this(null) { }

        /// <summary>
        /// Distribue une instance de message recu dans l'assemblage.
        /// </summary>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.<seealso cref="IResult"/></returns>
        protected sealed override IResult DoDispatchMessage(object message)
        {
            // Resolves the registered type information from the message instance, then uses the
            // typed overload.
            return this.DoDispatchMessage(OxRegisterMessages.GetMessageTypeInfo(message), message);
        }

        /// <summary>
        /// Distribue une instance de message recu dans l'assemblage.
        /// </summary>
        /// <param name="messageTypeInfo">Arguments de message.</param>
        /// <param name="message">Instance de message.</param>
        /// <returns>Retourne un résultat de distribution.<seealso cref="IResult"/></returns>
        protected override IResult DoDispatchMessage(IMessageTypeInfo messageTypeInfo, Object message)
        {
            // Each overload ends here; the registered type information performs the actual
            // delivery.
            return messageTypeInfo.DispatchMessage(message);
        }

        /// <summary>
        /// Distribue une instance de message recu dans l'assemblage.
        /// </summary>
        /// <param name="id">Identité de message.</param>
        /// <param name="message">instance de message.</param>
        /// <returns>Retourne un résultat de distribution.<seealso cref="IResult"/></returns>
        protected sealed override IResult DoDispatchMessage(String id, object message)
        {
            // Same as above, but the type information is looked up by message identity.
            return this.DoDispatchMessage(OxRegisterMessages.GetMessageTypeInfo(id), message);
        }
    }
}
