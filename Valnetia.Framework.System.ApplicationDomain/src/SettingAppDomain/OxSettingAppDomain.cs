/*
 * Stores the limits and communication options of an Ox app domain and binds them to an app-domain
 * identity through the generic base class. Values are public to read but set only by internal
 * setters that assert member-access reflection permission. Configuration therefore happens inside
 * this assembly, either by object initializer as in the root defaults or later. Hash code, text,
 * equality and ordering all come from the identity, so two settings with equal identities compare
 * as equal whatever their values. Disposal only forgets the identity, and FactoryLoaderPlugIn
 * checks a type before keeping it.
 */
using System;
using System.Security.Permissions;

using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxComponentModel;

using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.ApplicationDomain.SettingAppDomain
{
    #region OxSettingAppDomain ----------------------------------------------------------------------------------

    /// <summary>
    /// Represent a SettingAppDomain
    /// </summary>
    [Serializable]
    public class OxSettingAppDomain: AbstractIdentifInstance<IOxIdentityAppDomain, IOxSettingAppDomain>, IOxSettingAppDomain
    {
        #region MEMBER ----------------------------------------------------------------------------------------

        /// <summary>
        /// Internal so that only this library can bind a setting to an identity after construction.
        /// </summary>
        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal void SetIdentity(IOxIdentityAppDomain uid)
        {
            // Delegates to the base SetId; OxRootSettingAppDomain.Default uses this to bind a
            // setting built by the empty constructor.
            SetId(uid);
        }

        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal OxSettingAppDomain()
        {
        }

        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal OxSettingAppDomain( IOxIdentityAppDomain uid )
            :
            base(uid)
        {
        }

        /// <summary>
        /// Only drops the reference to the identity and never disposes it, because the identity is
        /// not owned by the setting.
        /// </summary>
        protected sealed override void DoExpliciteDispose( ref IOxIdentityAppDomain id )
        {
            // Because id is passed by ref, this clears the variable the caller passed in.
            id = null;
        }

        protected override int DoGetHashCode()
        {
            // If Id is null, as before SetIdentity is called on a setting built without identity,
            // this and the three methods below throw NullReferenceException.
            return base.Id.GetHashCode();
        }

        protected override string DoToString()
        {
            return base.Id.ToString();
        }

        protected override bool DoEquals(IOxIdentityAppDomain other)
        {
            return base.Id.Equals(other);
        }

        protected override int DoCompareTo(IOxIdentityAppDomain other)
        {
            // The cast throws InvalidCastException when the identity type does not implement
            // IComparable.
            return ((IComparable)base.Id).CompareTo(other);
        }

        #endregion ----------------------------------------------------------------------------------------

        #region PROPERTY ----------------------------------------------------------------------------------------

        /// <summary>
        /// Both limits stay 0 until set; the root defaults use 5 and 1.
        /// </summary>
        private int maxAppDomain;
        private int depthMax;
        private OxCommunicationMode mode;
        private IOxSettingServer settingPrincipalServer;
        /// <summary>
        /// AllowPlugin reads false and FactoryLoaderPlugIn null until an internal setter changes
        /// them.
        /// </summary>
        private bool _AllowPlugin = false;
        private Type _FactoryLoaderPlugIn = null;

        /// <summary>
        /// May stay null; the root defaults set it to null explicitly, so readers must allow for
        /// that.
        /// </summary>
        private IOxSetupServers servers;

        /// <summary>
        /// The setter stores any int without a range check, so zero or negative values pass through
        /// unchanged.
        /// </summary>
        public int MaxAppDomain
        {
            get { return maxAppDomain; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { maxAppDomain = value; }
        }

        public int DepthMax
        {
            get { return depthMax; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { depthMax = value; }
        }

        /// <summary>
        /// Values can be combined with |, as the root defaults do with Owner and Hierarchy.
        /// </summary>
        public OxCommunicationMode Mode
        {
            get { return mode; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { mode = value; }
        }

        /// <summary>
        /// Returned as stored, and null when the setting was built by the empty constructor and
        /// never set.
        /// </summary>
        public IOxSettingServer SettingPrincipalServer
        {
            get { return settingPrincipalServer; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { settingPrincipalServer = value; }
        }

        public IOxSetupServers Servers
        {
            get { return servers; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { servers = value; }
        }

        #endregion ----------------------------------------------------------------------------------------

        #region IITCIdInstance Membres ----------------------------------------------------------------------------------------

        /// <summary>
        /// Retourne le propriétaire (doit être un objet vivant)
        /// </summary>
        public object Owner
        {
            // Returns the identity as the owner object.
            get { return Id; }
        }

        /// <summary>
        /// Always OwnerReference, whatever identity is bound.
        /// </summary>
        public ReferenceInstanceClassType ReferenceType
        {
            get { return ReferenceInstanceClassType.OwnerReference; }
        }

        /// <summary>
        /// Always false, so instances are not reused.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        #endregion ----------------------------------------------------------------------------------------

        public bool AllowPlugin
        {
            get { return _AllowPlugin; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { _AllowPlugin = value; }
        }

        /// <summary>
        /// Reads null until the internal setter stores a type that passed
        /// CheckFactoryPluginLoaderContract.
        /// </summary>
        public Type FactoryLoaderPlugIn
        {
            get { return _FactoryLoaderPlugIn; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set
            {
                // The type is checked before it is stored, so a rejected type leaves the previous
                // value in place.
                OxPlugInLoaderHelper.CheckFactoryPluginLoaderContract( value );
                _FactoryLoaderPlugIn = value;
            }
        }
    }

    #endregion ----------------------------------------------------------------------------------------
}
