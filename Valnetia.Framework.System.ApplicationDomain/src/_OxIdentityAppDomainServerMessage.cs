/*
 * Messaging identity for an application domain's server side. It is built either from an owner
 * object and its domain identity, or from an existing messaging identity. Both constructors only
 * pass their arguments on to _OxIdentityAppDomainIdentityMessaging.
 */
using System;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

using Ox.Sys.MessagingSystems;
using Ox.Sys.MessagingSystems.Utils; 

using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;

namespace Ox.Sys.ApplicationDomain
{
    #region  _OxIdentityAppDomainServerMessage -------------------------------------------------------------------------------------

    /// <summary>
    /// Represent an _OxIdentityAppDomainServerMessage
    /// </summary>
    [Serializable]
    internal sealed class _OxIdentityAppDomainServerMessage : _OxIdentityAppDomainIdentityMessaging
    {
        /// <summary>
        /// Build class
        /// </summary>
        public _OxIdentityAppDomainServerMessage( object ownerInstance, _IOxIdentityAppDomain owner )
            :
            base( ownerInstance, owner )
        {
        }

        /// <summary>
        /// Build class
        /// </summary>
        public _OxIdentityAppDomainServerMessage( object owner, IOxIdentityMessaging identity )
            : base( owner, identity )
        {
            
        }

        /// <summary>
        /// Builds a local client identity from this object, the owner's Id and the friendly name of
        /// the AppDomain running the call. That AppDomain is taken from the current domain, not
        /// from the owner.
        /// </summary>
        protected override IOxIdentityMessaging BuildIdentityMessaging( _IOxIdentityAppDomain owner )
        {
            return IdentityMessagingHelper.NewLocalClientIdentity( this, owner.Id, AppDomain.CurrentDomain.FriendlyName ); 
        }


    }

    #endregion ----------------------------------------------------------------------------------------

}
