using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using System.Runtime.CompilerServices;
using Ox.Sys.ModelException;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.RegisterClasse.Classes;
using System.Runtime.Serialization.Formatters.Binary;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Receive loop of a domain's messaging, keyed by the domain's internal identity. IsStarted and
    /// IsStop are separate flags, so both may be read to know the state.
    /// </summary>
    internal interface IOxMessageListener : IOxAgregatResult, IITCIdInstance<_IOxIdentityAppDomain, IOxMessageListener>
    {
        /// <summary> Identité du MessageListener</summary>
        IOxIdentityMessaging IdentityMessaging { get; }

        /// <summary> True si le serveur est actif </summary>
        bool IsStarted { get; }

        /// <summary> True si le serveur est stopper </summary>
        bool IsStop { get; }

        /// <summary> Démarminer la boucle de reception des messages  du serveur </summary>
        void Start();

        /// <summary> Arréter la boucle de reception des messages du serveur</summary>
        void Stop();
    }
}
