using System;
using System.ComponentModel;
using System.Threading;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.RegisterClasse.Classes;

using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Cette classe permet de traiter un gestionnaire de message.
    /// </summary>
    [Serializable]
    [NoRegisterType]
    [UnauthorizedRegistrationMessage]
    public abstract class AbstractHandlerMessage : OxObject, IOxHandlerMessage
    {
        /// <summary>
        /// Méthode de distribution du message.
        /// </summary>
        /// <param name="message">Message de distribution.</param>
        /// <returns>Un élément assurant la communication entre le Requêteur et les composants de Messaging.</returns>
        protected abstract IResult DoDispatch(Object message);

        /// <summary>
        /// Méthode publique à échanger dans IOxHandlerMessage pour la distribution de message.
        /// </summary>
        /// <param name="message">Message de distribution.</param>
        /// <returns>Un élément assurant la communication entre le Requêteur et les composants de Messaging.</returns>
        public IResult Dispatch(Object message)
        {
            try
            {
                // Any failure in a subclass dispatch is rewrapped with the concrete type name, so
                // callers always receive one exception type.
                return DoDispatch(message);
            }
            catch (Exception ex)
            {
                throw new OxOverrideMethodAppDomainHandlerException(this.GetType().FullName, ex.FindInnerException());
            }
        }

        /// <summary>
        /// Champ représentant l'objet gérant les ressources.
        /// </summary>
        private Object _syncRoot;

        /// <summary>
        /// Obtient la valeur qui indique si l’objet est utilisable par plusieurs processus.
        /// </summary>
        /// <returns>Une valeur boolean qui indique si l’objet est utilisable par plusieurs processus.</returns>
        [BrowsableAttribute(false)]
        public abstract Boolean IsSynchronized { get; }

        /// <summary>
        /// Obtient l’objet permettant de synchroniser l’accès à l’objet IICollection.
        /// </summary>
        /// <returns>Un objet permettant de synchroniser l’accès à l’objet IICollection.</returns>
        [BrowsableAttribute(false)]
        public Object SyncRoot
        {
            get
            {
                // Lazily creates the lock object; CompareExchange makes racing threads agree on a
                // single instance, so re-reading the field returns the winner.
                if (_syncRoot == null)
                    Interlocked.CompareExchange(ref _syncRoot, new object(), null);
                return _syncRoot;
            }
        }
    }
}
