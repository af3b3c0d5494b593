/*
 * Builds the settings for the root Ox app domain. Default takes fixed values from InnerDefault and
 * then binds the given identity through the base SetIdentity, so every call returns a separate
 * object. The setters used in InnerDefault are internal and the constructors are internal too, so
 * outside this assembly the public way to get a root setting is Default. The empty interface only
 * types it as the root kind.
 */
using System;
using System.Security.Permissions;

using Ox.Sys.MessagingSystems;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys;

namespace Ox.Sys.ApplicationDomain.SettingAppDomain
{
    /// <summary>
    /// Setting of the root AppDomain.
    /// </summary>
    public interface IOxRootSettingAppDomain : IOxSettingAppDomain
    {
    }

    #region OxRootSettingAppDomain ----------------------------------------------------------------------------------

    /// <summary>
    /// Represent a RootSettingAppDomain
    /// </summary>
    [Serializable]
    public sealed class OxRootSettingAppDomain: OxSettingAppDomain, IOxRootSettingAppDomain
    {
        #region MEMBER ----------------------------------------------------------------------------------------

        /// <summary>
        /// Returns the InnerDefault values bound to the given identity.
        /// </summary>
        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static IOxRootSettingAppDomain Default(IOxIdentityAppDomain uid)
        {
            // The parameterless constructor takes no identity, so it is bound on the next line
            // before the object is returned.
            OxRootSettingAppDomain result =  InnerDefault();
            result.SetIdentity(uid);
            return result;
        }

        /// <summary>
        /// Returns the concrete type rather than the interface, so code in this assembly can still
        /// reach the internal setters before handing the object out.
        /// </summary>
        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal static OxRootSettingAppDomain InnerDefault()
        {
            // Defaults are at most 5 app domains, depth 1, full communication mode, no extra
            // servers and a disabled principal server.
            return new OxRootSettingAppDomain()
                {
                    MaxAppDomain = 5,
                    Mode = OxCommunicationMode.Owner | OxCommunicationMode.Hierarchy,
                    Servers = null,
                    SettingPrincipalServer = OxSettingServer.DefaultSetting(),
                    DepthMax = 1,
                };
        }

        #endregion ----------------------------------------------------------------------------------------

        #region ctor ----------------------------------------------------------------------------------------

        /// <summary>
        /// Internal, so code outside this assembly goes through Default instead.
        /// </summary>
        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal OxRootSettingAppDomain() : base()
        {
        }

        /// <summary>
        /// Passes the identity to the base constructor, unlike the empty constructor used by
        /// InnerDefault.
        /// </summary>
        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        internal OxRootSettingAppDomain( IOxIdentityAppDomain uid )
            : base(uid)
        {
        }

        #endregion ----------------------------------------------------------------------------------------

    }

    #endregion ----------------------------------------------------------------------------------------
}
