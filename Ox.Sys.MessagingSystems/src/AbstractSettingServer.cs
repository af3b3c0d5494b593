using Ox.Sys.MessagingSystems;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;


namespace Ox.Sys.MessagingSystems
{
	using System;
	using IxdeNia.Sys.Utils;

    /// <summary>
    /// Paramétrage d'un serveur de communication.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [Serializable]
    public abstract class AbstractSettingServer : AbstractIdentifInstance<IOxIdentityMessaging, IOxSettingServer>, IOxSettingServer, IITCClassInstance
    {
        /// <summary>
        /// Gets the identity that is exposed following in meta inf manifest.
        /// </summary>
        public IOxIdentityMessaging Identity
        {
		    // The exposed identity is the Id held by the base, so equality, hashing, ordering and
		    // ToString all delegate to it.
		    get { return  base.Id; }
        }

        /// <summary>
        /// Libération d'un object exposé.
        /// </summary>
        /// <param name="id">Object exposé.</param>
        protected override void DoExpliciteDispose(ref IOxIdentityMessaging id)
        {
            // The exposed identity is released through ClassUtils with this instance as releaser.
            // The ref parameter is then nulled so that the base no longer holds it after disposal.
            ClassUtils.FreeClassInstance(this, id);
            id = null;
        }

        /// <summary>
        /// Mode du client à attendre.
        /// </summary>
        public abstract OxAddWaitingClient Mode { get; }

        /// <summary>
        /// Owner of identities
        /// </summary>
        public abstract object Owner { get; }

        /// <summary>
        /// Reference type
        /// </summary>
        public abstract ReferenceInstanceClassType ReferenceType { get; }

        /// <summary>
        /// Recyclable
        /// </summary>
        public abstract bool IsReusable { get; }

		/// <summary>
		/// Default constructor in protected mode.
		/// </summary>
		protected AbstractSettingServer():base()
		{
		}

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="identity">Identity.</param>
		protected AbstractSettingServer(IOxIdentityMessaging identity) : base(identity)
		{
		}

        #region IOxIdentityMessaging members

        /// <summary>
        /// Get the hash code of the object.
        /// </summary>
        /// <returns>Hash code.</returns>
        protected sealed override int DoGetHashCode()
        {
            // Hash code, text, equality and ordering all come from the identity alone, so two
            // setting objects for the same identity behave the same in collections. These methods
            // are sealed so that subclasses cannot break that link.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Returns a System.String that represents the current System.Object.
        /// </summary>
        /// <returns>A System.String that represents the current System.Object.</returns>
        protected sealed override string DoToString()
        {
            return Id.ToString();
        }

        /// <summary>
        /// Indique si l'objet est egal à other.
        /// </summary>
        /// <param name="other">autre objet à comparer.</param>
        /// <returns>true or false.</returns>
        protected sealed override bool DoEquals(IOxIdentityMessaging other)
        {
            // Equality is delegated to the identity's own Equals, so its name comparer decides
            // whether two settings match.
            return Id.Equals(other);
        }

        /// <summary>
        /// Comparaison de l'objet et de other.
        /// </summary>
        /// <param name="other">autre objet à comparer.</param>
        /// <returns>0 si egale, 1 si inf, -1 si sup.</returns>
        protected sealed override int DoCompareTo(IOxIdentityMessaging other)
        {
            return Id.CompareTo(other);
        }

        #endregion
    }
}
