/*
 * Holds the fixed metadata of one service entry: its contract type, a cross-domain flag, and a
 * system-service flag derived from OxInternalSystemServiceAttribute on the contract type. Disposal
 * is internal, so only assembly code such as an owning OxProxyServiceType can trigger it.
 */
using System;
using Ox.Sys.ModelException;
using System.Runtime;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys;
using System.Security.Permissions;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxComponentModel
{
    #region _OxInfosServiceComponent

    [Serializable]
    internal sealed class _OxInfosServiceComponent
        : ITCHideDiposeMashalByRef, IOxInfosServiceComponent
    {
        #region Dispose

        /// <summary>
        /// Exposes the base DoDispose to OxProxyServiceType, which calls it when an owning entry is
        /// disposed.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal void Dispose()
        {
            base.DoDispose();
        }

        #endregion

        #region Constructors

        [NonSerialized]
        private System.Type typeOfContract;
        [NonSerialized]
        private bool isCrossDomain;
        [NonSerialized]
        private bool isSystemService;

        /// <summary>
        /// Parameterless constructor used by Copy, which sets every field directly.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private _OxInfosServiceComponent()
        {
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _OxInfosServiceComponent(System.Type typeOfContract, bool isCrossDomain)
        {
            this.typeOfContract = typeOfContract;
            this.isCrossDomain = isCrossDomain;


            // Evaluated once here from the contract type, not from the concrete service type.
            isSystemService = StandardAttributeUtils.
                GetCustomAttributesNotAllowMultiple<OxInternalSystemServiceAttribute, Type>(this.typeOfContract, false) == null ? false : true;

        }

        #endregion

        #region IOxInfosServiceComponent Membres

        public Type TypeOfContract
        {
            get { return typeOfContract; }
        }

        public bool IsCrossDomain
        {
            get { return isCrossDomain; }
        }

        public bool IsSystemService
        {
            get { return isSystemService; }
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies the three stored values without re-reading attributes, so the copy keeps the same
        /// system-service flag even if attributes are not consulted again.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IOxInfosServiceComponent Copy()
        {
            _OxInfosServiceComponent component = new _OxInfosServiceComponent();
            component.typeOfContract = this.typeOfContract;
            component.isCrossDomain = this.isCrossDomain;
            component.isSystemService = this.isSystemService;

            return component;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public object Clone()
        {
            return Copy();
        }
        #endregion
    }

    #endregion
}
