using System;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Microsoft.Win32.SafeHandles;
using Ox.WK32;
using System.Security;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCRuntime.ITCSerialization;
using Ox.Sys.MessagingSystems.Utils;

namespace Ox.Sys.MessagingSystems
{
    /// <summary>
    /// Implementation d'une identité d'un systeme composé de plusieurs identités de communication.<br></br>
    /// Chaque identité peut avoir une adresse pour la cible de ses messages.<br></br>
    /// Les adresses des identités peuvent être statiques ou dynamiques.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    internal sealed class _IdentityMessagingSystem : IdentityMessagingSystem
    {
        /// <summary>
        /// Recyclable.
        /// </summary>
        private bool _IsReusable;
        
        /// <summary>
        /// Owner.
        /// </summary>
        private object _Owner;

        /// <summary>
        /// Format du dictionnaire des messages.
        /// </summary>
        private IITCContextFormatter messageFormatter;
      
        /// <summary>
        /// Libération qui vient d'un dispose explicite, elle ne doit pas arriver pas côté GC.
        /// Attention, elle peut arriver plusieurs fois selon la méthode utilisée.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // The formatter created in the constructor is owned by this identity and released
                // here first. The base disposal in finally then frees the result holder and the
                // comparer.
                ClassUtils.FreeAndNull(ref messageFormatter);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        /// <summary>
        /// Reference type.
        /// </summary>
        private ReferenceInstanceClassType _ReferenceType = ReferenceInstanceClassType.Reference;
       
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="name">Nom de l'identité.</param>
        /// <param name="serverName">Nom du serveur sytème.</param>
        /// <param name="bufferSize">Taille du buffer.</param>
        public _IdentityMessagingSystem(string name, string serverName, int bufferSize)
            : base(name, serverName, bufferSize)
        {
            // Identities built by the factories are never reusable, whatever IsReusable the
            // factory reports for itself.
            _IsReusable = false;
            // Each identity gets its own standard context formatter, which it disposes itself.
            messageFormatter = new ITCStdContextFormatter();
        }

        /// <summary>
        /// Setter du owner.
        /// </summary>
        /// <param name="owner">propriétaire de l'identité.</param>
        internal void SetOwner(object owner)
        {
            _Owner = owner;
            // The reference type follows the owner. It is Owner when an owner is set and goes
            // back to Reference (shared, never freed by its users) when null is passed, so
            // SetOwner can be called again to change it.
            if (_Owner != null)
            {
                _ReferenceType = ReferenceInstanceClassType.Owner;
            }
            else
            {
                _ReferenceType = ReferenceInstanceClassType.Reference;
            }
        }

        /// <summary>
        /// Owner of Identity.
        /// </summary>
        public override object Owner
        {
            get { return _Owner; }
        }

        /// <summary>
        /// Reference type.
        /// </summary>
        public override ReferenceInstanceClassType ReferenceType
        {
            get { return _ReferenceType; }
        }

        /// <summary>
        /// Recyclable.
        /// </summary>
        public override bool IsReusable
        {
            get { return _IsReusable; }
        }

        /// <summary>
        /// Ceci permet de définir le format du dictionnaires des messages.
        /// </summary>
        public override IITCContextFormatter MessageFormatter
        {
            get
            {
                return messageFormatter;
            }
        }
    }
}
