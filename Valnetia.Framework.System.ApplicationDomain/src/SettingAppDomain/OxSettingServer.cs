/*
 * Holds the settings of one messaging server: whether it is enabled, which message types it
 * allows, how messages are auto-dispatched, and whether anonymous AppDomains may join.
 * DefaultSetting returns a disabled instance with both message settings at None. Any caller can
 * read every value, but only code inside this assembly can write them, through setters that assert
 * reflection member access.
 */
using System;
using System.Security.Permissions;

using IxdeNia.Sys;
using Ox.Sys.MessagingSystems;

namespace Ox.Sys.ApplicationDomain.SettingAppDomain
{
    /// <summary>
    /// Represente un server setting
    /// </summary>
    [Serializable]
    public sealed class OxSettingServer : OxObject, IOxSettingServer 
    {
        #region MEMBER ----------------------------------------------------------------------------------------

        /// <summary>
        /// Retourne l'implantation d'un server setting par défaut
        /// </summary>
        [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static IOxSettingServer DefaultSetting()
        {
            // The default server is disabled and uses the default message and dispatch types.
            // AllowAnnonymousAppDomain keeps its default of false.
            return new OxSettingServer()
            {
                Enabled = false,
                MessageType = OxAllowMessageType.None,
                AutoDispatchMessageType = OxAutoDispatchMessageType.None,
            };
        }

        #endregion ----------------------------------------------------------------------------------------

        #region PROPERTY ----------------------------------------------------------------------------------------

        /// <summary>
        /// The class is serializable, so these four fields are the state that travels with an
        /// instance; the properties only read and write them.
        /// </summary>
        private bool enabled = false;
        /// <summary>
        /// With no initializer, this field and the next hold the enum's zero value until
        /// DefaultSetting or an internal setter assigns them.
        /// </summary>
        private OxAllowMessageType messageType;
        private OxAutoDispatchMessageType autoDispatchMessageType;
        private bool allowAnnonymousAppDomain;

        /// <summary>
        /// All setters are internal, so outside code can read these values but not change them.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            // The assert stops the code-access security stack walk for member-access reflection at
            // this setter, so callers further up are not checked for that permission; the other
            // three setters do the same.
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { enabled = value; }
        }

        public OxAllowMessageType MessageType
        {
            get { return messageType; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { messageType = value; }
        }

        public OxAutoDispatchMessageType AutoDispatchMessageType
        {
            get { return autoDispatchMessageType; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { autoDispatchMessageType = value; }
        }

        public bool AllowAnnonymousAppDomain
        {
            get { return allowAnnonymousAppDomain; }
            [ReflectionPermission( SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess )]
            internal set { allowAnnonymousAppDomain = value; }
        }

        #endregion ----------------------------------------------------------------------------------------
    }

  
}
