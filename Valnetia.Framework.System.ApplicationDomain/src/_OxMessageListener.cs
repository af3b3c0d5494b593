/*
 * Base for listeners that are bound to an application domain identity and wrap one messaging
 * system. Subclasses supply Start, Stop, the state flags and how the messaging system is released;
 * disposal calls that release by reference so the subclass can clear the field. Equality, hashing,
 * ordering and text all come from Id, and the result members forward to the messaging system.
 */
using System;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using Ox.Sys.ApplicationDomain;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    internal abstract class _OxMessageListener : AbstractIdentifInstance<_IOxIdentityAppDomain, IOxMessageListener>, IOxMessageListener
    {
        #region IOxMessageListener Membres

        /// <summary>
        /// Set once by the constructor and cleared through FreeMessagingSystem during disposal.
        /// </summary>
        private IOxMessagingSystem messagingSystem;

        protected abstract void FreeMessagingSystem(ref IOxMessagingSystem messagingSystem);
        #endregion


        #region IOxMessageListener Members

        public abstract void Start();

        public abstract void Stop();

        public abstract bool IsStarted { get;}

        public abstract bool IsStop { get;}

        #endregion
        #region IOxMessageListener Membres


        protected IOxMessagingSystem MessagingSystem
        {
            get { return messagingSystem; }
        }
        #endregion

        #region IOxMessageListenerInit Membres

        protected override void ExpliciteDispose()
        {
            try
            {
                // Passed by ref so the override's null assignment clears this field; base disposal
                // runs in finally even if the release throws.
                FreeMessagingSystem(ref messagingSystem);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }


        protected _OxMessageListener(_IOxIdentityAppDomain identity, IOxMessagingSystem messagingSystem)
            : base(identity)
        {
            this.messagingSystem = messagingSystem;
        }

        #endregion
        #region IEquatable<IOxIdentAppDomChild> Membres
        protected override int DoGetHashCode()
        {
            // Matches DoEquals, which also uses only Id, so equal listeners hash alike.
            return Id.GetHashCode();
        }
        protected override string DoToString()
        {
            return Id.FriendlyName;
        }

        /// <summary>
        /// Compares Id with another identity, not with another listener.
        /// </summary>
        protected override bool DoEquals(_IOxIdentityAppDomain other)
        {
            return Id.Equals(other);
        }
        #endregion
        #region IComparable<IOxIdentAppDomChild> Membres
        protected override int DoCompareTo(_IOxIdentityAppDomain other)
        {
            return Id.CompareTo(other);
        }
        #endregion


        #region IOxMessageListener Members

        public IOxIdentityMessaging IdentityMessaging
        {
            // This and the forwarding members below need the messaging system, so they are for use
            // before disposal clears it.
            get { return MessagingSystem.Identity; }
        }

        #endregion

        #region IOxAgregatResult Members

        public IResult Result
        {
            get { return MessagingSystem.Result; }
        }

        #endregion

        #region IOxAgregatResult<IResult> Members


        public bool IsError
        {
            get { return MessagingSystem.IsError; }
        }

        public bool IsOk
        {
            get { return MessagingSystem.IsOk; }
        }

        public bool IsWarning
        {
            get { return MessagingSystem.IsWarning; }
        }

        public IResult GetCopy()
        {
            return MessagingSystem.GetCopy();
        }

        #endregion
    }
}
