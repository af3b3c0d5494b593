/*
 * A non-cross-domain registration service that does the local registration of its base class and
 * also forwards each registered or removed proxy service type to the registration service found at
 * the root domain. Forwarding happens only when that root service is found during construction. In
 * that case the class keeps a synchronized table of copies of the forwarded proxies, keyed by
 * contract type. On dispose it unregisters and disposes each stored proxy, and the base cleanup
 * runs in all cases.
 */
namespace Ox.Sys.OxComponentModel.SysServices
{
    using System;
    using System.Security.Permissions;

    using IxdeNia.Sys;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.ITCReflection;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCRemoting;

    using Ox.Sys.OxComponentModel;


    [OxAppDomainService(CrossDomain=false)]
    [OxServiceComponent(TypeOfContractService=typeof(_IOxRemoteRegistrationService))]
    [OxManageInstanceService]
    [OxInternalSystemService]
    internal sealed class _OxProxyRemoteRegistrationService : _OxRemoteRegistrationService, IOxSysServiceProxy<_OxRemoteRegistrationService, IOxRemoteRegistrationService>
    {
        private static readonly Type typeOfRemoteRegisterService = typeof(_IOxRemoteRegistrationService);

        /// <summary>
        /// Holds the root-domain registration service. When none is found it stays null,
        /// registrationServiceActif stays false and _RemoteServices is never created.
        /// </summary>
        private _IOxRemoteRegistrationService remoteRegistrationService = null;
        private bool registrationServiceActif = false;

        public static Type TypeOfRemoteRegisterService
        {
            get { return typeOfRemoteRegisterService; }
        }

        /// <summary>
        /// Maps a contract type to the copy stored by DoSetService, so a second registration for
        /// the same contract replaces the earlier entry.
        /// </summary>
        private System.Collections.Hashtable _RemoteServices;

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void ExpliciteDispose()
        {
            try
            {
                if (registrationServiceActif)
                {
                    lock (_RemoteServices.SyncRoot)
                    {
                        // The keys are copied into an array before the loop, so the loop does not
                        // enumerate the live key collection.
                        object[] keys = CollectionUtils.CopyToArray<object>(_RemoteServices.Keys);
                        try
                        {
                            foreach (object key in keys)
                            {
                                IOxProxyServiceType proxyTypeService = (IOxProxyServiceType)_RemoteServices[key];

                                // A RemotingException from any call ends the loop, and the table
                                // is still cleared and dropped afterwards.
                                remoteRegistrationService.UnRegistryProxyServiceType(proxyTypeService);
                                proxyTypeService.Dispose();
                            }
                        }
                        catch (System.Runtime.Remoting.RemotingException)
                        {
                            // If service remote gone...
                            // We don't care !
                        }
                        remoteRegistrationService = null;
                        _RemoteServices.Clear();
                        _RemoteServices = null;
                        // Returning from inside the try still runs the finally block, so
                        // base.ExpliciteDispose runs on every path.
                        return;
                    }
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void CheckAndInitContextService(IOxSysServiceContext context)
        {
            // The base constructor calls this method before this class's constructor body runs. C#
            // runs field initializers before the base constructor, so the "= null" and "= false"
            // initializers do not overwrite the values set here.
            remoteRegistrationService = OxAppDomainHelper.FindService<_IOxRemoteRegistrationService>(context.AppDomainIdentity, OxFindService.Root);

            registrationServiceActif = remoteRegistrationService != null;
            if (registrationServiceActif)
            {
                _RemoteServices = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal _OxProxyRemoteRegistrationService(IOxSysServiceContext context) : base(context)
        {
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoRemoveService(IOxProxyServiceType proxyTypeService)
        {
            if (registrationServiceActif)
            {
                remoteRegistrationService.UnRegistryProxyServiceType(proxyTypeService);
                // Removes by contract type, which is the same key DoSetService inserts with.
                _RemoteServices.Remove(proxyTypeService.Id.TypeOfContract);

            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoSetService(IOxProxyServiceType proxyTypeService)
        {
            if (registrationServiceActif)
            {
                remoteRegistrationService.RegistryProxyServiceType(proxyTypeService);
                // The root service is told first, so if RegistryProxyServiceType throws, no copy
                // is stored.
                _RemoteServices[proxyTypeService.Id.TypeOfContract] = proxyTypeService.Copy();
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override bool DoContains(Type typeofService)
        {
            // Always true, so the base Contains depends only on the high-trust provider.
            return true;
        }
    }


}
