/*
 * Holds the current user identity and announces changes to it. The user identity is stored inside
 * a cross-domain wrapper and starts as the not-authorized identity. SetIdentity swaps it under
 * SyncRoot: it raises the before-change event, then the change event, and releases the old object
 * when the account differs. The application identity is one static object shared by all
 * principals. Event subscriptions and the cross-domain and async flags are delegated to the
 * _WSIdentityEvents helper created in the constructor.
 */
using System;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Xml.Serialization;
using System.ComponentModel;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.OxSecurity.OxPrincipal;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    /// <summary>
    /// <b> Ox.Sys.OxSecurity.OxPrincipal._OxPrincipal</b><br />
    /// Classe principale du principal.
    /// </summary> 
    [TypeConverter(typeof (ITCDisplayValueExpandableConverter))]
    [ITCDisplayValueExpandableObjectConverter("IOxPrincipal")]
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _OxPrincipal : IOxPrincipal
    {
        private _WSIdentityEvents _Events;
        /// <summary>
        /// Static, so every principal reports the same application identity.
        /// </summary>
        private static _WSIdentityApp _IdentityApp = new _WSIdentityApp();
        private IWSIdentityCrossDomain identity;
        private object _SyncRoot = new object();

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public _OxPrincipal()
        {
            // The helper receives this principal, and the four public events only add or remove
            // handlers on it.
            _Events = new _WSIdentityEvents(this);
            identity = new WSIdentityCrossDomain(WSIdentityHelper.NotAuthorizedWSIdentity);
        }

        public event OxIdentityChangedHandler CheckDataPlugModeChanged
        {
            add
            {
                _Events.CheckDataPlugModeChanged += value;
            }
            remove
            {
                _Events.CheckDataPlugModeChanged -= value;
            }
        }

        public event OxIdentityChangedHandler BeforeIdentityChanged
        {
            add
            {
                _Events.BeforeIdentityChanged += value;
            }
            remove
            {
                _Events.BeforeIdentityChanged -= value;
            }
        }

        public event OxIdentityChangedHandler IdentityChanged
        {
            add
            {
                _Events.IdentityChanged += value;
            }
            remove
            {
                _Events.IdentityChanged -= value;
            }
        }

        public event OxIdentityChangedHandler AsyncIdentityChanged
        {
            add
            {
                _Events.AsyncIdentityChanged += value;
            }
            remove
            {
                _Events.AsyncIdentityChanged -= value;
            }
        }

        [TypeConverter(typeof (ITCDisplayValueExpandableConverter))]
        [ITCDisplayValueExpandableObjectConverter("Identity(User)")]
        public IWSIdentity Identity
        {
            get { return identity; }
        }

        [TypeConverter(typeof (ITCDisplayValueExpandableConverter))]
        [ITCDisplayValueExpandableObjectConverter("IdentityApp (ISV)")]
        public IWSIdentityApp IdentityApp
        {
            get { return _IdentityApp; }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void Disconnect()
        {
            lock (SyncRoot)
            {
                // After this the identity is null, and IdentityDefined returns false until
                // SetIdentity assigns a new one.
                identity.Dispose();
                identity = null;
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void SetIdentity(IWSIdentity _Identity)
        {
            lock (SyncRoot)
            {
                // A reference comparison against the stored wrapper; when the two differ, a new
                // wrapper is always built around the argument.
                if (identity != _Identity)
                {
                    IWSIdentity oldIdentity = identity;
                    IWSIdentityCrossDomain newIdentity = new WSIdentityCrossDomain(_Identity);

                    // Raised while the field still holds the old identity, so handlers can read
                    // the previous state through this principal. An exception here leaves the
                    // identity unchanged.
                    _Events.BeforeChangeIdentity(identity, newIdentity);

                    identity = newIdentity;

                    _Events.ChangeIdentity(oldIdentity, newIdentity);

                    // The old identity is released only when both exist and the account changed:
                    // an old AccountId of 5 and a new one of 5 keeps it, while a new one of 7
                    // frees it. It is freed after ChangeIdentity so that handlers of that event
                    // can still use it.
                    if (oldIdentity != null && identity != null && ((identity.AccountId != oldIdentity.AccountId)))
                        ITCRemotingServicesHelper.FreeAndNull<IWSIdentity>(ref oldIdentity);
                }
            }
        }

        [Browsable(false)]
        public Object SyncRoot
        {
            get { return _SyncRoot; }
        }

        [Browsable(false)]
        public bool IsSynchronized
        {
            // Reported as true because Disconnect and SetIdentity change the identity only while
            // holding SyncRoot.
            get { return true; }
        }

        /// <summary>
        /// Check if identity is defined
        /// </summary>
        [Browsable(false)]
        public bool IdentityDefined
        {
            get
            {
                return identity != null;
            }
        }

        /// <summary>
        /// Check if your are in Other application domain
        /// </summary>
        /// <returns>Result</returns>
        public bool IsCrossAppDomain
        {
            get { return _Events.IsCrossAppDomain; }
        }

        /// <summary>
        /// Check if your are in Asynchronous Operation
        /// </summary>
        /// <returns>Result</returns>
        public bool IsAsyncOperation
        {
            get { return _Events.IsAsyncOperation; }
        }

        public bool IsCrossDomain
        {
            get { return identity.IsCrossDomain; }
        }
    }
}
