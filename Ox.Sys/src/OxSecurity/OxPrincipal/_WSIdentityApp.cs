/*
 * Read-only application identity. AppId is read from OxWSInformations.CurrentAppId on every access
 * rather than stored, so it follows that value as it changes, and the setter always throws
 * OxReadOnlyPropertyException.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCReflection;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Security.Principal;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    /// <summary>
    /// <b> Ox.Sys.OxSecurity.OxPrincipal._WSIdentityApp</b><br />
    /// Application Web Service Identity
    /// </summary> 
    [TypeConverter(typeof(ITCDisplayValueExpandableConverter))]
    [ITCDisplayValueExpandableObjectConverter("IWSIdentityApp")]
    [DebuggerDisplay("AppId = {AppId}")]
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _WSIdentityApp : IWSIdentityApp
    {
        /// <summary>
        /// No state to set up; _OxPrincipal keeps one static instance that all principals share.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _WSIdentityApp()
        {
        }

        public string AppId
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get
            {
                return OxWSInformations.CurrentAppId;
            }
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            set
            {
                // Writes are rejected with the property name, because the value always comes from
                // CurrentAppId.
                throw new OxReadOnlyPropertyException("AppId");
            }
        }
    }
}
