using System;
using System.Collections.Generic;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using Ox.WK32;
using Ox.Sys.MessagingSystems.Utils;

namespace Ox.Sys.MessagingSystems
{

    /// <summary>
    /// Fabrique client d'identités de type IOxLocalIdentityMessaging en local.<br></br>
    /// -Paramètres nécessaires : (name, serverName, bufferSize).<br></br>
    /// => nom de l'identité du messageSystem.<br></br>
    /// => nom du serveur sytème.<br></br>
    /// => taille du buffer.<br></br>
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    internal sealed class _FactoryLocalIdentityClient : _AbstractFactoryIdentityMessaging
    {
        /// <summary>
        /// Création d'une nouvelle identité.
        /// </summary>
        /// <param name="owner">Owner.</param>
        /// <param name="in_Params">Parametres de création.</param>
        /// <returns>une nouvelle identité.</returns>
        protected override IOxIdentityMessaging NewIdentity(object owner, IDictionary<string, IITCKeyValue> in_Params)
        {
            // Only name and serverName are required here. No machine name is read, because the
            // pipe targets the local machine.
            string name = IdentityMessagingHelper.GetValue<string>("name", in_Params, null, true);
            string serverName = IdentityMessagingHelper.GetValue<string>("serverName", in_Params, null, true);
            // If bufferSize is missing, the size falls back to 4096, the same as the network
            // factory.
            int buffSize = IdentityMessagingHelper.GetValue<int>("bufferSize", in_Params, 4096, false);
            // ServerName on the new identity holds the local pipe name built from serverName. Only
            // this pipe name differs from the network factory.
            _IdentityMessagingSystem retour = new _IdentityMessagingSystem(name,
                                                                           WK32NamedPipeHelper.BuildLocalPipeName(serverName),
                                                                           buffSize);
            // SetOwner has to run before the identity is handed out so that its ReferenceType
            // matches the owner. A null owner leaves it Static.
            retour.SetOwner(owner);
            return retour;
        }

        /// <summary>
        /// Owner of identities
        /// </summary>
        protected override object Owner
        {
            get { return null; }
        }

        /// <summary>
        /// Reference type
        /// </summary>
        protected override ReferenceInstanceClassType ReferenceType
        {
            get { return ReferenceInstanceClassType.Auto; }
        }

        /// <summary>
        /// Recyclable
        /// </summary>
        protected override bool IsReusable
        {
            get { return true; }
        }
    }
}
