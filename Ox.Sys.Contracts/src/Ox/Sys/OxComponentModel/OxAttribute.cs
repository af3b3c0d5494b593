/*
 * Declares the marker and setting attributes that assemblies and classes carry to request service
 * installation and to describe service components. Each derives from OxBaseAttribute; most are
 * sealed and allow one use per target, and their values are fixed in constructors or set as named
 * properties.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;


namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class UnauthorizedRegistrationMessageAttribute : OxBaseAttribute { }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class OxAutoInstallServiceAttribute : OxBaseAttribute
    {
    }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class OxInstallServiceAttribute : OxBaseAttribute
    {
        readonly Type typeOfService;

        public Type TypeOfService
        {
            get { return typeOfService; }
        }

        /// <summary>
        /// Rejects a null type and any type that is not a class, so TypeOfService always holds a
        /// class; because AllowMultiple is true, an assembly can list several services.
        /// </summary>
        public OxInstallServiceAttribute(Type typeOfService)
        {
            if (typeOfService == null) throw new OxArgumentNullException("typeOfService");
            if (!typeOfService.IsClass) throw new OxArgumentException(typeOfService.FullName + " not class");

            this.typeOfService = typeOfService;
        }
    }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class OxInstallSysServiceAttribute : OxBaseAttribute
    {
        readonly bool allSysServices;

        public bool AllSysServices { get { return allSysServices; } }

        /// <summary>
        /// Without an argument, AllSysServices is false.
        /// </summary>
        public OxInstallSysServiceAttribute() : this(false) { }
        public OxInstallSysServiceAttribute(bool allSysServices)
        {
            this.allSysServices = allSysServices;
        }
    }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public abstract class OxAbstractInstallerSysServiceAttribute : OxBaseAttribute, IOxInstallerSysService
    {
        readonly Type typeOfContractSysService;

        public Type TypeOfContractSysService { get { return typeOfContractSysService; } }

        /// <summary>
        /// With only an internal constructor, derived classes can be declared only within this
        /// assembly or one it grants internals to.
        /// </summary>
        internal OxAbstractInstallerSysServiceAttribute(Type typeOfContractSysService)
        {
            this.typeOfContractSysService = typeOfContractSysService;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal abstract object GetService(IOxSysServiceContext context);


        #region IOxInstallerSysService Members
        /// <summary>
        /// Exposes the internal GetService through IOxInstallerSysService by forwarding the
        /// context; on runtimes that enforce code access security, the Assert ends the stack walk
        /// for member-access reflection here.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        object IOxInstallerSysService.GetService(IOxSysServiceContext contextt)
        {
            return GetService(contextt);
        }
        #endregion
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    internal sealed class OxInternalSystemServiceAttribute : OxBaseAttribute
    {
        internal OxInternalSystemServiceAttribute() : base() { }
    }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxServiceComponentAttribute : OxBaseAttribute
    {
        Type typeOfContractService;


        /// <summary>
        /// Settable so it can be given as a named argument, e.g. TypeOfContractService =
        /// typeof(...); it stays null when not set.
        /// </summary>
        public Type TypeOfContractService
        {
            get { return typeOfContractService; }
            set { typeOfContractService = value; }
        }
    }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxAppDomainServiceAttribute : OxBaseAttribute
    {
        bool crossDomain;

        /// <summary>
        /// Defaults to false when the attribute is applied without setting it; Inherited = false
        /// keeps the attribute off derived classes.
        /// </summary>
        public bool CrossDomain
        {
            get { return crossDomain; }
            set { crossDomain = value; }
        }
    }

    [Serializable()]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxManageInstanceServiceAttribute : OxBaseAttribute
    {
    }
}
