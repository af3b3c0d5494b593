/*
 * Wraps one registered service instance together with its metadata, which becomes the Id. The
 * constructor rejects the instance unless all of these hold: its remoting-proxy status fits the
 * registration mode and matches the identity's, its type carries OxServiceComponentAttribute, any
 * declared contract is an interface the type implements, a cross-domain type is MarshalByRef, and
 * a managed type is IDisposable. Equality, hashing and ordering follow the contract type, and
 * ExtendEquals lets an entry be compared with a bare Type. Disposal releases the metadata and the
 * instance only for entries that own them; copies never do.
 */
using System;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys;
using System.Security.Permissions;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.ITCRemoting;
using System.Runtime.Remoting;

namespace Ox.Sys.OxComponentModel
{
    #region OxProxyServiceType

    [Serializable]
    internal sealed class OxProxyServiceType
        : AbstractIdentifInstance<IOxInfosServiceComponent, IOxProxyServiceType>, IOxProxyServiceType
    {
        #region Members

        [NonSerialized]
        private object syncRoot = new object();

        /// <summary>
        /// Set from OxManageInstanceServiceAttribute; when true, this entry disposes the instance.
        /// </summary>
        [NonSerialized]
        private bool manageInstance;

        /// <summary>
        /// Mirrors isRemoteInstance in the public constructor, so a proxied instance is released on
        /// disposal; copies set it to false.
        /// </summary>
        [NonSerialized]
        private bool manageInstanceProxy;

        [NonSerialized]
        private Type typeOfService;

        [NonSerialized]
        private object service;

        [NonSerialized]
        private bool isRemoteInstance;

        [NonSerialized]
        private IOxIdentityAppDomain identityAppDomain;

        #endregion

        #region _Utils

        /// <summary>
        /// True when the type carries OxManageInstanceServiceAttribute.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static bool IsFreeInstance(Type type)
        {
            return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxManageInstanceServiceAttribute, Type>(type, false) == null ? false : true;
        }

        /// <summary>
        /// A type without OxAppDomainServiceAttribute is treated as not cross-domain.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static bool GetIsCrossDomain(Type type)
        {
            OxAppDomainServiceAttribute attr = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxAppDomainServiceAttribute, Type>(type, false);
            if (attr == null) { return false; }

            return attr.CrossDomain;
        }

        /// <summary>
        /// Returns the attribute itself, or null when the type is not a service component.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private static OxServiceComponentAttribute IsServiceComponent(Type type)
        {
            return StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxServiceComponentAttribute, Type>(type, false);
        }

        #endregion

        #region Dispose

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoExpliciteDispose(ref IOxInfosServiceComponent id)
        {
            try
            {
                // Ownership test. For example, a local instance without the manage attribute gives
                // false || (false && false), so neither the Id nor the instance is touched and
                // only base disposal runs.
                if (manageInstance || (isRemoteInstance && manageInstanceProxy))
                {
                    ((_OxInfosServiceComponent)id).Dispose();
                    id = null;
                    ITCRemotingServicesHelper.FreeAndNull<object>(ref service);

                }
            }
            finally
            {
                // Base disposal runs in the finally, after id may already have been set to null.
                base.DoExpliciteDispose(ref id);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Used by Copy, which fills the fields through an object initializer.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private OxProxyServiceType(IOxInfosServiceComponent serviceComponent)
            : base(serviceComponent)
        {
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal OxProxyServiceType(IOxIdentityAppDomain identityAppDomain, object service, OxRegistrationServiceType mode)
        {
            if (identityAppDomain == null) { throw new OxArgumentNullException("identityAppDomain"); }
            if (service == null) { throw new OxArgumentNullException("service"); }

            // Computed once here; it drives the mode checks, the identity consistency check and
            // ownership at disposal.
            isRemoteInstance = ITCRemotingServicesHelper.IsProxy(service);
            manageInstanceProxy = isRemoteInstance;

            // RemoteService requires a proxy and LocalService forbids one; any other mode skips
            // both checks.
            if (mode == OxRegistrationServiceType.RemoteService && !isRemoteInstance)
            {
                throw new OxNotRemoteServiceUnauthorizedException(service.GetType().FullName);
            }

            if (mode == OxRegistrationServiceType.LocalService && isRemoteInstance)
            {
                throw new OxRemoteServiceUnauthorizedException(service.GetType().FullName);
            }


            // The service and the identity must both be proxies or both be local. For example, a
            // proxied service registered with a local identity throws OxSecurityException.
            if(isRemoteInstance != ITCRemotingServicesHelper.IsProxy(identityAppDomain))
            {
                throw new OxSecurityException("Identity service is inconsistent");
            }



            this.identityAppDomain = identityAppDomain;

            typeOfService = service.GetType();

            // check instance OxServiceComponentAttribute = service component
            OxServiceComponentAttribute serviceComponent = IsServiceComponent(typeOfService);
            if (serviceComponent == null)
            {
                throw new OxNotServiceComponentException(typeOfService.FullName);
            }


            IOxInfosServiceComponent serviceInfos;
            // Without a declared contract, the concrete type serves as the contract and therefore
            // as the key for equality, hashing and ordering.
            if (serviceComponent.TypeOfContractService == null)
            {
                // if typeOfContract == null => typeOfService = typeOfContract
                serviceInfos = new _OxInfosServiceComponent(typeOfService, GetIsCrossDomain(typeOfService));
            }
            else
            {
                // typeOfContract != null => chek implementation typeOfContract && typeOfService
                if (!serviceComponent.TypeOfContractService.IsInterface)
                {
                    throw new OxSecurityServiceTypeException(serviceComponent.TypeOfContractService.FullName + " : not interface");
                }

                if (!ClassUtils.CheckInterface(typeOfService, serviceComponent.TypeOfContractService, false))
                {
                    throw new OxInvalidCastException(typeOfService.FullName + " not implemented " + serviceComponent.TypeOfContractService.FullName);
                }

                // The cross-domain flag is always read from the concrete service type, even when
                // the contract is a separate interface.
                serviceInfos = new _OxInfosServiceComponent(serviceComponent.TypeOfContractService, GetIsCrossDomain(typeOfService));
            }

            // Id is set before the MarshalByRef check, and ExtendEquals, hashing and ordering all
            // read it.
            SetId(serviceInfos);

            // check M.B.R.O when service is crossdomain
            if (serviceInfos.IsCrossDomain && !typeOfService.IsMarshalByRef)
            {
                throw new OxSecurityServiceTypeException(typeOfService.FullName + " not MarshalByRef");
            }

            this.service = service;


            // Ownership is decided last, and a managed instance must implement IDisposable.
            manageInstance = IsFreeInstance(typeOfService);
            if (manageInstance && !(this.service is IDisposable))
            {
                throw new OxSecurityServiceTypeException(typeOfService.FullName + " not disposable");
            }

        }

        #endregion

        #region Stuff

        /// <summary>
        /// Compares against a bare Type, so an entry equals the Type held in Id.TypeOfContract.
        /// </summary>
        protected override sealed bool ExtendEquals(object obj)
        {
            // because id : system service interface !
            return Id.TypeOfContract.Equals(obj);
        }

        /// <summary>
        /// This compares the contract name with the full name of the given Type.
        /// </summary>
        protected override sealed int ExtendCompareTo(object obj)
        {
            // because id : system service interface !
            return Id.TypeOfContract.FullName.CompareTo(((Type)obj).FullName);
        }

        /// <summary>
        /// Admits only Type arguments, the kind ExtendEquals compares and ExtendCompareTo casts to.
        /// </summary>
        protected override bool ExtendSupportedType(object obj)
        {
            return (obj is Type);
        }

        #endregion

        #region Object

        /// <summary>
        /// The hash comes from the contract type, consistent with DoEquals.
        /// </summary>
        protected override int DoGetHashCode()
        {
            return Id.TypeOfContract.GetHashCode();
        }

        protected override string DoToString()
        {
            return Id.TypeOfContract.ToString();
        }

        #endregion

        #region Equatable

        protected override bool DoEquals(IOxInfosServiceComponent other)
        {
            return Id.TypeOfContract.Equals(other.TypeOfContract);
        }

        #endregion

        #region Comparable

        /// <summary>
        /// Orders by comparing full-name strings rather than by Type identity.
        /// </summary>
        protected override int DoCompareTo(IOxInfosServiceComponent other)
        {
            return Id.TypeOfContract.FullName.CompareTo(other.TypeOfContract.FullName);
        }

        #endregion

        #region IOxProxyServiceType Membres

        /// <summary>
        /// Returns the stored instance without any identity check; access decisions are made by the
        /// provider before this is called.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public object GetService()
        {
            return service;
        }

        public object SyncRoot
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return syncRoot; }
        }

        public bool ManageInstance
        {
            get { return manageInstance; }
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        public Type TypeOfService
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return typeOfService; }
        }

        public bool IsRemoteInstance
        {
            get { return isRemoteInstance; }
        }

        public IOxIdentityAppDomain IdentityAppDomain
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return identityAppDomain; }
        }

        #endregion

        #region IITCloneable<IOxProxyServiceType> Membres

        /// <summary>
        /// Builds a new entry around a copy of the metadata that shares the same instance and
        /// identity. Both ownership flags are false, so disposing the copy disposes neither the
        /// shared instance nor the copied Id.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public IOxProxyServiceType Copy()
        {
            return new OxProxyServiceType(Id.Copy())
            {
                identityAppDomain = this.identityAppDomain,
                isRemoteInstance = this.isRemoteInstance,
                manageInstance = false,

                service = this.service,
                typeOfService = this.typeOfService,
                manageInstanceProxy = false

            };
        }

        #endregion

        #region ICloneable Membres

        /// <summary>
        /// Gives the same result as Copy, typed as object.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public Object Clone()
        {
            return Copy();
        }

        #endregion
    }

    #endregion
}
