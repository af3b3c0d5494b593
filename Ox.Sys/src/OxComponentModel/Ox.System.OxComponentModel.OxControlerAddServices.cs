/*
 * Decides which services an application domain installs, based on attributes on its entry
 * assembly. The constructor reads the entry assembly once and caches three flags: auto-install,
 * system-service install, and whether system services come from this library's own assembly.
 * GetSysServices and GetServices first verify the caller's domain identity. They then build
 * proxies from installer attributes or plain instances from install attributes, and each returns
 * null when its flag is off. The flags and the context are not serialized, so a deserialized copy
 * holds false flags and no context.
 */
using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.ITCRemoting;
using System.Reflection;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;
using System.Security.Permissions;

#pragma warning disable 1591
namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    internal sealed class _OxControlerAddServices : OxObject, IOxControlerAddServices
    {
        [NonSerialized()]
        IOxSysServiceContext context;

        [NonSerialized()]
        bool autoInstallServices;
        [NonSerialized()]
        bool installSysServices;
        [NonSerialized()]
        bool allInstallSysService;

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected sealed override void ExpliciteDispose()
        {
            try
            {
                // Only the context reference is dropped; the cached flags keep their values.
                context = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        internal _OxControlerAddServices(IOxSysServiceContext context)
        {
            this.context = context;
            
            // With no entry assembly all three flags stay false, so both service lookups return
            // null.
            Assembly assembly = context.AppDomainContext.GetEntryAssembly();
            
            if(assembly != null)
            {
                autoInstallServices = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxAutoInstallServiceAttribute, Assembly>(assembly) != null;
                OxInstallSysServiceAttribute val = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxInstallSysServiceAttribute, Assembly>(assembly);
                installSysServices = val != null;
                // AllSysServices counts only when the install attribute is present; otherwise the
                // flag is false.
                allInstallSysService = val?.AllSysServices ?? false;
            }
            else
            {
                autoInstallServices = false;
                installSysServices = false;
                allInstallSysService = false;
            }
        }

        public bool AutoInstallServices
        {
            get
            {
                return autoInstallServices;
            }
        }
        public bool InstallSysServices
        {
            get
            {
                return installSysServices;
            }
        }
        
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IOxProxyServiceType[] GetSysServices(IOxIdentityAppDomain identityAppDomain)
        {
            CheckIdentitySecurity(identityAppDomain);

            if (installSysServices)
            {
                // With AllSysServices set, installer attributes are read from the assembly that
                // defines this class instead of from the application's entry assembly.
                Assembly assembly = allInstallSysService ? typeof(_OxControlerAddServices).Assembly : context.AppDomainContext.GetEntryAssembly();
                OxAbstractInstallerSysServiceAttribute[] attributes = 
                        StandardAttributeUtils.GetCustomAttributes<OxAbstractInstallerSysServiceAttribute, Assembly>(assembly);

                if (CollectionUtils.IsElementArray(attributes))
                {
                    List<IOxProxyServiceType> result = new List<IOxProxyServiceType>();
                    foreach (OxAbstractInstallerSysServiceAttribute attributeBase in attributes)
                    {
                        // Each installer supplies its service from the context, and the service is
                        // wrapped as a local service of the current domain.
                        OxProxyServiceType proxy = new OxProxyServiceType(context.AppDomainIdentity, attributeBase.GetService(context), OxRegistrationServiceType.LocalService);
                        bool proxied = proxy.GetService() is _IOxSysServiceProxy;
                        // In the entry domain a service that is an _IOxSysServiceProxy is refused,
                        // while in any other domain only such proxies are accepted. One refused
                        // service aborts the whole call, so no partial array is returned.
                        if(context.AppDomainIdentity.IsEntryAppDomain)
                        {
                            if(proxied)
                                throw new OxSecurityException(proxy.GetService().GetType().FullName + " proxy not authorized");
                        }
                        else if(!proxied)
                        {
                            throw new OxSecurityException(proxy.GetService().GetType().FullName + " not proxy");
                        }
                        result.Add(proxy);
                    }
                    return result.ToArray();
                }
                // Returns null, not an empty array, when CollectionUtils.IsElementArray rejects
                // the attribute array.
                return null;
            }

            return null;
        }
        
        private void CheckIdentitySecurity(IOxIdentityAppDomain identityAppDomain)
        {
            // Remote proxies are refused before Equals is called, so the equality check runs on a
            // local object against the context's own identity.
            if (ITCRemotingServicesHelper.IsProxy(identityAppDomain))
            {
                throw new OxSecurityException("inavalid identityAppDomain, remote identity");
            }
            if (!identityAppDomain.Equals(context.AppDomainIdentity))
            {
                throw new OxSecurityException("inavalid identityAppDomain");
            }
        }

        public object[] GetServices(IOxIdentityAppDomain identityAppDomain)
        {
            this.CheckIdentitySecurity(identityAppDomain);

            if (autoInstallServices)
            {
                List<object> result = new List<object>();
                // Reads the entry assembly again on each call; each listed service type is
                // instantiated through ClassUtils.NewInstance.
                foreach(OxInstallServiceAttribute attribute in StandardAttributeUtils.GetCustomAttributes<OxInstallServiceAttribute, Assembly>(context.AppDomainContext.GetEntryAssembly()))
                {
                    result.Add(ClassUtils.NewInstance(attribute.TypeOfService, true));
                }
                return result.ToArray();
            }

            return null;

        }
       
    }
}
#pragma warning restore 1591
