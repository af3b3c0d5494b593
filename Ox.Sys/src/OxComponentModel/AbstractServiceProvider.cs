/*
 * Keeps a registry of service entries (IOxProxyServiceType) in a list wrapped by ITCSyncListHelper
 * around the same syncObject that the Monitor blocks below lock, so subclasses register, remove
 * and resolve services through one shared lock object. Entries are added either ready-made or
 * built from an instance by the NewProxyServiceType factory. They are looked up by Type and
 * resolved through DoGetService, whose identity overload leaves the access decision to the
 * subclass's ValidateIdentity. Disposal takes every entry out of the list, disposes the list, and
 * then tries to free each extracted entry through the remoting helper.
 */
#region Using

using System;
using System.Runtime.Remoting;
using System.Threading;


using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCRemoting;
using IxdeNia.Sys;
using Ox.Sys.ModelException;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;

#endregion

namespace Ox.Sys.OxComponentModel
{
    #region AbstractServiceProvider

    [Serializable]
    public abstract class AbstractServiceProvider
         : ITCMarshalByRefObject, IOxServiceProvider, IxdeNia.Sys.Interfaces.IITCSyncClasse
    {
        #region "CTOR / DTOR" Disposable

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
        {
            // The outer finally runs base.ExpliciteDispose even when extracting, disposing or
            // freeing throws.
            try
            {
                // The entries are taken out as an array before the list is disposed and the field
                // cleared, so they can still be freed afterwards.
                IOxProxyServiceType[] serviceTypes = _ServicesType.Extract();
                _ServicesType.Dispose();
                _ServicesType = null;
                // The catch wraps the whole loop, so a RemotingException from any entry ends the
                // loop quietly instead of escaping Dispose.
                try
                {
                    foreach (IOxProxyServiceType serviceType in serviceTypes)
                    {
                        ITCRemotingServicesHelper.FreeObject(serviceType);
                    }
                }
                catch (RemotingException) { }

            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// This lock object is shared by the synchronized list wrapper, the Monitor blocks below
        /// and the SyncRoot property.
        /// </summary>
        [NonSerialized]
        private object syncObject = new object();

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected AbstractServiceProvider()
        {
            // Field initializers run before the constructor body, so syncObject is already set
            // when it is handed to the wrapper.
            _ServicesType = ITCSyncListHelper.SyncITCList<IOxProxyServiceType>(syncObject,
                new ITCList<IOxProxyServiceType>());
        }

        #endregion

        #region Abstract

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected abstract bool ValidateIdentity(IOxProxyServiceType serviceType, IOxIdentityAppDomain identityAppDomain);

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public abstract object GetService(System.Type serviceType);

        public abstract object GetService(System.Type serviceType, IOxIdentityAppDomain identityAppDomain);

        #endregion

        #region Manage services

        /// <summary>
        /// Callers hold syncObject. An unknown type throws OxArgumentException; otherwise the entry
        /// is extracted from the list first and then released through FreeAndNull.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void innerRemoveService(Type serviceType)
        {
            IOxProxyServiceType proxyServiceType = _ServicesType.Find(serviceType);

            if (proxyServiceType == null)
            {
                throw new OxArgumentException("not found" + serviceType.FullName);
            }

            _ServicesType.Extract(proxyServiceType);

            ITCRemotingServicesHelper.FreeAndNull<IOxProxyServiceType>(ref proxyServiceType);
        }

        /// <summary>
        /// The lookup key is the instance's runtime type (service.GetType()), not a contract
        /// interface the instance may implement.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void RemoveService(object service)
        {
            if (service == null) { throw new OxArgumentNullException("service"); }

            Monitor.Enter(this.syncObject);
            try
            {
                this.innerRemoveService(service.GetType());
            }
            finally
            {
                Monitor.Exit(this.syncObject);
            }

        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void RemoveService(Type serviceType)
        {
            if (serviceType == null) { throw new OxArgumentNullException("serviceType"); }

            Monitor.Enter(this.syncObject);
            try
            {
                this.innerRemoveService(serviceType);
            }
            finally
            {
                Monitor.Exit(this.syncObject);
            }
        }

        /// <summary>
        /// This factory hook is called by AddServiceType(object, ...) while the lock is held. The
        /// default registers the instance as LocalService, which OxProxyServiceType rejects when
        /// the instance is a remoting proxy.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual IOxProxyServiceType NewProxyServiceType(object service, IOxIdentityAppDomain identityAppDomain)
        {
            return new OxProxyServiceType(identityAppDomain, service, OxRegistrationServiceType.LocalService);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void AddServiceType(IOxProxyServiceType proxyServiceType)
        {
            Monitor.Enter(this.syncObject);

            try
            {
                // The null check sits inside the try, so the finally still releases the monitor
                // when it throws.
                if (proxyServiceType == null) { throw new OxArgumentNullException("proxyServiceType"); }

                // Find receives the entry itself here. A non-null result raises
                // OxAlreadyRegisteredServiceTypeException naming the entry's contract type.
                if (_ServicesType.Find(proxyServiceType) != null)
                {
                    throw new OxAlreadyRegisteredServiceTypeException( proxyServiceType.Id.TypeOfContract.FullName);
                }

                _ServicesType.Add(proxyServiceType);
            }
            finally
            {
                Monitor.Exit(this.syncObject);
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected void AddServiceType(object service, IOxIdentityAppDomain identityAppDomain)
        {
            Monitor.Enter(this.syncObject);
            try
            {
                if (service == null) { throw new OxArgumentNullException("service"); }

                // The duplicate check uses the concrete type before any entry is built; if
                // NewProxyServiceType throws, nothing is added.
                if (_ServicesType.Find(service.GetType()) != null)
                {
                    throw new OxAlreadyRegisteredServiceTypeException(service.GetType().FullName);
                }
                _ServicesType.Add(NewProxyServiceType(service, identityAppDomain));
            }
            finally
            {
                Monitor.Exit(this.syncObject);
            }
        }

        /// <summary>
        /// This takes no Monitor lock itself, and it returns null for an unregistered type.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected IOxProxyServiceType GetProxyServiceType(Type typeOfService)
        {
            return _ServicesType.Find(typeOfService);
        }

        /// <summary>
        /// Resolves without any identity check and returns null, not an exception, for an
        /// unregistered type.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected object DoGetService(Type serviceType)
        {
            IOxProxyServiceType proxyServiceType = _ServicesType.Find(serviceType);

            if (proxyServiceType != null)
            {
                return proxyServiceType.GetService();
            }

            return null;
        }

        /// <summary>
        /// Null comes back for an unregistered type or when ValidateIdentity returns false.
        /// Exceptions thrown by ValidateIdentity reach the caller.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected object DoGetService(Type serviceType, IOxIdentityAppDomain identityAppDomain)
        {
            IOxProxyServiceType proxyServiceType = _ServicesType.Find(serviceType);

            if (proxyServiceType == null)
            {
                return null;
            }

            if (ValidateIdentity(proxyServiceType, identityAppDomain))
            {
                return proxyServiceType.GetService();
            }

            return null;
        }

        #endregion

        #region Utils

        /// <summary>
        /// Registry of entries, set in the constructor and cleared during disposal.
        /// </summary>
        private IITCList<IOxProxyServiceType> _ServicesType;

        #endregion

        #region SyncRoot

        public object SyncRoot
        {
            [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
            get { return syncObject; }
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        #endregion

        #region IOxServiceProvider Membres

        public bool Contains(System.Type serviceType)
        {
            return _ServicesType.Find(serviceType) != null ? true : false;
        }

        /// <summary>
        /// Returns false both for an unregistered type and for a registered one whose metadata is
        /// not cross-domain.
        /// </summary>
        public bool IsCrossDomain(System.Type serviceType)
        {
            IOxProxyServiceType proxyServiceType = _ServicesType.Find(serviceType);
            if (proxyServiceType == null)
            {
                return false;
            }
            return proxyServiceType.Id.IsCrossDomain;
        }

        /// <summary>
        /// Returns the entry's Id metadata, or null when the type is not registered.
        /// </summary>
        public IOxInfosServiceComponent GetInfosService(System.Type serviceType)
        {
            IOxProxyServiceType proxyServiceType = _ServicesType.Find(serviceType);
            if (proxyServiceType != null)
            {
                return proxyServiceType.Id;
            }
            return null;
        }
        #endregion
    }

    #endregion
}
