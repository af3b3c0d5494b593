/*
 * Holds the three values a system service needs: an opaque context object, the identity of the
 * application domain, and that domain's context. They are set once in the constructor through
 * private setters and cleared on explicit disposal, so after disposal every property returns null.
 * Consumers such as _OxControlerAddServices read the domain identity and its context through
 * IOxSysServiceContext.
 */
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Each member asserts member-access reflection permission, which under code access security
    /// stops the stack walk for that permission at this code.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    internal sealed class _OxSysServiceContext
        : OxObject, IOxSysServiceContext
    {
        object context;
        IOxIdentityAppDomain appDomainIdentity;
        IOxAppDomainContext appDomainContext;

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected sealed override void ExpliciteDispose()
        {
            try
            {
                // Cleared through the private setters, so the same permission assertions apply
                // during disposal.
                this.Context = null;
                this.AppDomainIdentity = null;
                this.AppDomainContext = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        internal _OxSysServiceContext(object context, IOxIdentityAppDomain appDomainIdentity, IOxAppDomainContext appDomainContext)
        {
            // No argument is checked; null values are stored as given.
            this.Context = context;
            this.AppDomainIdentity = appDomainIdentity;
            this.AppDomainContext = appDomainContext;
        }

        public object Context
        {
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            get { return this.context; }
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            private set { this.context = value; }
        }

        public IOxIdentityAppDomain AppDomainIdentity
        {
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            get { return this.appDomainIdentity; }
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            private set { this.appDomainIdentity = value; }
        }

        public IOxAppDomainContext AppDomainContext
        {
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            get { return this.appDomainContext; }
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            private set { this.appDomainContext = value; }
        }
    }
}
