/*
 * Abstract base for messaging systems identified by a messaging identity. The constructor stores
 * the identity as this instance's id, attaches a guard to the identity's ExpliciteDisposed event
 * according to its reference type, and creates a result aggregate. Subclasses record outcomes with
 * SetResult and SetError, and callers read them through Result, the status flags and GetCopy.
 * Hashing, text, equality and ordering all come from the identity. Disposal detaches the guard and
 * frees the aggregate before the base class dispose runs.
 */
using System;


using Ox.Sys.MessagingSystems.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

using Ox.Sys.ModelException;


namespace Ox.Sys.MessagingSystems
{
    [Serializable]
    internal abstract class _OxMessagingSystem : AbstractIdentifInstance<IOxIdentityMessaging,IOxMessagingSystem>, IOxMessagingSystem
    {

        /// <summary>
        /// Created last in the constructor and freed on dispose; every result member of this class
        /// reads from or writes to it.
        /// </summary>
        private OxBuilderAgregatResult aResult;

        #region IOxMessagingSystem Member(s)

        /// <summary>
        /// Each subclass states which kind of peer it is.
        /// </summary>
        public abstract OxPeerType PeerType { get;}

        #endregion

        #region IITCDisposable Member(s)

        private void Identity_ExpliciteDisposed(object sender, EventArgs e)
        {
            // Fires when the identity is disposed while this system still listens to it; the
            // message is "MessagingSystem" followed by the id text.
            throw new UnauthorizedReleaseException("MessagingSystem" + this.Id.ToString());
        }

        protected override void DoExpliciteDispose(ref IOxIdentityMessaging id)
        {
            // Releases the identity through ClassUtils with this instance as the caller, then
            // clears the reference passed in.
            ClassUtils.FreeClassInstance(this, id);
            id = null;
        }

        protected override void ExpliciteDispose()
        {
            try
            {
                // A new delegate with the same target and method removes the one added in the
                // constructor. When none was added, as for an Owner identity owned by another
                // object, the removal does nothing.
                this.Id.ExpliciteDisposed -= new EventHandler(Identity_ExpliciteDisposed);
                ClassUtils.FreeAndNull(ref this.aResult);
            }
            finally
            { base.ExpliciteDispose(); }
        }

        public IOxIdentityMessaging Identity
        {
            get { return this.Id; }
        }

        #endregion

        #region Constructeur(s)

        /// <summary>
        /// Only reachable by chaining from the protected constructor.
        /// </summary>
        private _OxMessagingSystem()
        {
        }


        protected internal _OxMessagingSystem(IOxIdentityMessaging identity)
            : this()
        {

            this.SetId(identity);

            // Shared (Reference) and free (None) identities always subscribe to the disposal guard.
            // An owned identity subscribes only when this instance is its owner. Any other
            // reference type throws.
            switch (identity.ReferenceType)
            {
                case ReferenceInstanceClassType.Reference:
                    identity.ExpliciteDisposed += new EventHandler(this.Identity_ExpliciteDisposed);
                    break;
                case ReferenceInstanceClassType.Owner:
                    if (this == identity.Owner)
                        identity.ExpliciteDisposed += new EventHandler(this.Identity_ExpliciteDisposed);
                    break;
                case ReferenceInstanceClassType.None:
                    identity.ExpliciteDisposed += new EventHandler(this.Identity_ExpliciteDisposed);
                    break;
                default:
                    throw new OxArgumentException(identity.ReferenceType.ToString());
            }

            // Created only after the switch, so a constructor that throws on an unknown reference
            // type leaves no aggregate.
            this.aResult = new OxBuilderAgregatResult();
        }


        #endregion

        #region IOxObjectSmall Member(s)
        protected override int DoGetHashCode()
        {
            return Id.GetHashCode();
        }

        protected override string DoToString()
        {
            return this.Id.ToString();
        }

       
        #endregion

       

        #region IOxAgregatResult Member(s)

        protected internal void SetResult(IResult result)
        {
            this.aResult.SetResult(result);
        }

        protected internal void SetError(string message, Exception error)
        {
            this.aResult.SetError(message, error);
        }

        protected internal void SetError(Exception error)
        {
            this.aResult.SetError(error);
        }

        public IResult Result
        {
            get { return this.aResult.Result; }
        }

        public bool IsError
        {
            get { return this.aResult.IsError; }
        }

        public bool IsOk
        {
            get { return this.aResult.IsOk; }
        }

        public bool IsWarning
        {
            get { return this.aResult.IsWarning; }
        }

        #endregion

        #region IITCEquatable<IOxMessagingSystem> Member(s)

        protected override bool DoEquals(IOxIdentityMessaging other)
        {
            // Compares references, so two distinct identity objects with equal content do not
            // count as equal here.
            return this.Id == other;
        }

        protected override int DoCompareTo(IOxIdentityMessaging other)
        {
            // Ordering follows the identity's own CompareTo.
            return this.Id.CompareTo(other);
        }

        #endregion

        #region Copy Member(s)

        public IResult GetCopy()
        {
            // Returns the aggregate's copy rather than the stored result itself.
            return aResult.GetCopy();
        }

        #endregion

    }
}
