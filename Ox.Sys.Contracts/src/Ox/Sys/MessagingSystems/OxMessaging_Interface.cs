using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.ApplicationDomain;

namespace Ox.Sys.MessagingSystems
{
    #region Interface publique

    /// <summary> IOxEventsServer est l'interface des évènements d'un serveur. cf OxServices/Server/IOxServer </summary>
    public interface IOxEventsServer : _IOxEventsMessage
    {
        /// <summary>
        /// Server lifecycle events. OnBuildIdentityClient lets handlers supply the identity given
        /// to a new client.
        /// </summary>
        event MessagingSystemHandler OnStart;
        event MessagingSystemHandler OnStop;
        event MessagingSystemHandler OnClientAdd;
        event MessagingSystemHandler OnClientDelete;
        event MessagingSystemHandler OnNewClient;
        event MessagingSystemHandler OnBuildIdentityClient;
    }

    /// <summary> IOxEventsMessage est l'interface des évènements de tous les messageries systèmes (serveur/client) </summary>
    public interface IOxEventsMessage : _IOxEventsMessage
    {
        /// <summary>
        /// Raised when a listener's receive loop starts or stops.
        /// </summary>
        event MessageListenerHandler OnStartedListener;
        event MessageListenerHandler OnStoppedListener;
    }

    /// <summary>Interface OxIdentityMessaging</summary>
    public interface IOxIdentityMessaging : IOxAgregatResult, IITCIdInstance<string, IOxIdentityMessaging>, IITCClassInstance
    {
        /// <summary> Retourne le messageFormatter. </summary>
        IITCContextFormatter MessageFormatter { get; }

        /// <summary> Retourne le nom du serveur</summary>
        string ServerName { get; }

        /// <summary> Retourne le nom du nom client </summary>
        string Name { get; }

        /// <summary> Retourne la taille du buffer</summary>
        int BufferSize { get; }
    }

    /// <summary> Interface DataServer</summary>
    public interface IOxMessagingSystem : IOxAgregatResult, IITCIdInstance<IOxIdentityMessaging, IOxMessagingSystem>, IITCObject
    {
        /// <summary> Retourne le type du serveur</summary>
        OxPeerType PeerType { get; }

        /// <summary> Retourne l'identité du Data Serveur </summary>
        IOxIdentityMessaging Identity { get; }
    }

    /// <summary> Interface des lists de messageries systèmes </summary>
    public interface IOxMessagingSystemList : IITCSyncClasse, _IOxEventsMessage
    {
        /// <summary> Retourne le nombre d'élements</summary>
        Int32 Count { get; }
    }

    #endregion

    #region Interface OxClient
    /// <summary> IOxClientList :: Interface publique </summary>
    public interface IOxClientList : IITCIdInstance<string, IOxClientList>, IOxMessagingSystemList
    {
        /// <summary> Retourne true si l'instance IOxClientList contient l'objet </summary>
        /// <param name="client">Objet à tester</param>
        bool Contains(IOxClient client);

        /// <summary> Retourne true si l'instance IOxClientList contient l'objet </summary>
        /// <param name="identity">Recherche par identité</param>
        bool Contains(IOxIdentityMessaging identity);

        /// <summary> Retourne true si l'instance IOxClientList contient l'objet </summary>
        /// <param name="nameServer">Recherche par identité</param>
        bool Contains(string nameServer);

        /// <summary> Crée une nouvelle instance client </summary>
        /// <param name="nameServer">Nom du serveur</param>
        IOxClient NewClient(string nameServer);

        /// <summary> Crée une nouvelle instance client </summary>
        /// <param name="serverName">Nom du serveur</param>
        /// <param name="clientName">Nom du client</param>
        IOxClient NewClient(string serverName, string clientName);

        /// <summary> Crée une nouvelle instance client </summary>
        /// <param name="identity">Identité</param>
        IOxClient NewClient(IOxIdentityMessaging identity);

        /// <summary> Retourne une instance client </summary>
        /// <param name="serverName">Nom du serveur</param>
        IOxClient GetClient(string serverName);

        /// <summary> Retourne une instance client </summary>
        /// <param name="identity">Identité</param>
        IOxClient GetClient(IOxIdentityMessaging identity);

        /// <summary> Supprime toutes les instances OxClient </summary>
        void RemoveAll();

        /// <summary>Supprime une instance OxClient</summary>
        /// <param name="client">instance à supprmier</param>
        void Remove(ref IOxClient client);

        /// <summary>Supprime une instance OxClient</summary>
        /// <param name="serverName">Nom du serveur </param>
        void Remove(string serverName);

        /// <summary>Supprime une instance OxClient</summary>
        /// <param name="identity">Identité du serveur </param>
        void Remove(IOxIdentityMessaging identity);

        /// <summary> Connect le client (démarre l'instance) </summary>
        ///<param name="identity">Identité du client à démarrer</param>
        void Connect(IOxIdentityMessaging identity);

        /// <summary> Déconnect le client</summary>
        ///<param name="identity">Identité du client à démarrer</param>
        void Disconnect(IOxIdentityMessaging identity);

        /// <summary> Connect les clients </summary>
        void ConnectAll();

        /// <summary> Déconnect les clients</summary>
        void DisconnectAll();

        // <summary> Envoyer un message à tous les clients </summary>
        //<param name="data">Object à envoyer</param>
        void SendMessage(object data);

        // <summary> Envoyer un message </summary>
        /// <param name="serverName">Nom du client à contacter</param>
        //<param name="data">Object à envoyer</param>
        void SendMessage(string serverName, object data);

        // <summary> Envoyer un message </summary>
        /// <param name="identity">Identité du client à contacter</param>
        //<param name="data">Object à envoyer</param>
        void SendMessage(IOxIdentityMessaging identity, object data);
    }

    /// <summary> IOxClient :: Interface client </summary>
    public interface IOxClient : IOxMessagingSystem, _IOxClient
    {
        /// <summary>True si une requête est en coure</summary>
        bool IsRequesting { get; }

        /// <summary>Envoyer un message</summary>
        void SendMessage(object message);
        /// <summary>Envoyer un message</summary>
        void SendMessage(IOxIdentityMessaging server, object message);
    }
    #endregion

    #region Interface OxServer
    /// <summary>
    /// IOxServer est l'interface server
    /// </summary>
    public interface IOxServer : IOxMessagingSystem, IITCSyncClasse, IOxEventsServer
    {
        /// <summary>Retourne le setting du serveur</summary>
        IOxSettingServer Setting { get; }

        /// <summary>Retourne true si le serveur est démarré</summary>
        bool Running { get; }

        /// <summary> Retourne true si le serveur est en attente d'une reponse du client</summary>
        bool IsWaiting { get; }

        /// <summary> Attendre la connection d'un client</summary>
        /// <param name="milliseconds">Temps attente en millisecondes</param>
        bool WaitClientConnection(Int32 milliseconds);

        /// <summary> Ajouter un client pour la personnalisation du processus d'attente. </summary>
        void AddWaitingClient();

        /// <summary>Annuler l'attente du client</summary>
        void CancelWaitingClient();

        /// <summary>Démarre le serveur</summary>
        void Start();

        /// <summary>Stop le serveur</summary>
        void Stop();

        /// <summary>Envoyer un message à tous les clients connectés</summary>
        /// <param name="message">Objet à envoyer</param>
        void SendMessage(object message);

        /// <summary>Envoyer un message à un client spécifié</summary>
        /// <param name="client">Client à contacter</param>
        /// <param name="message">Objet à envoyer</param>
        void SendMessage(IOxIdentityMessaging client, object message);
    }

    /// <summary>IMessageListenerArgs</summary>
    public interface IMessageListenerArgs : IOxAgregatResult
    {
        /// <summary>Retourne l'identité du MessageListener </summary>
        IOxIdentityMessaging Identity { get; }

        /// <summary>Retourne l'exception interne</summary>
        Exception InnerError { get; }

        /// <summary>Retourne l'action de la méthode associée </summary>
        MessageListenerAction Action { get; }

        /// <summary>Retourne le message</summary>
        object Messsage { get; }

        /// <summary>Retourne les détails en cas d'erreur</summary>
        string DetailException { get; }
    }

    /// <summary> IMessagingSystemArgs</summary>
    public interface IMessagingSystemArgs : IOxAgregatResult
    {
        /// <summary> Retourne l'action en cours</summary>
        OxMessagingSystemAction Action { get; }

        /// <summary>Retourne l'identité du client</summary>
        IOxIdentityMessaging IdentityClient { get; set; }

        /// <summary> Retourne l'identité du serveur</summary>
        IOxIdentityMessaging IdentityServer { get; }
    }
    #endregion
}
