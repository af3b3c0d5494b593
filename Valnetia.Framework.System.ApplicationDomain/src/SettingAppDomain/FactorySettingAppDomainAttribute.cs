/*
 * Attribute that names a factory type and itself acts as an IOxFactorySettingAppDomain by
 * forwarding to a fresh instance of that type. The constructor validates the type once. Each
 * NewSettingAppDomain call then creates, uses and releases its own factory instance.
 */
using System;
using System.Runtime.CompilerServices;

using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;

namespace Ox.Sys.ApplicationDomain.SettingAppDomain
{
    public sealed class FactorySettingAppDomainAttribute : OxBaseAttribute, IOxFactorySettingAppDomain
    {
        #region Property ----------------------------------------------------------------------------------------

        private Type typeofFactory = null;

        public Type TypeofFactory
        {
            get { return typeofFactory; }
        }

        #endregion ----------------------------------------------------------------------------------------

        #region ctor ----------------------------------------------------------------------------------------

        public FactorySettingAppDomainAttribute(Type typeofFactory)
        {
            #region Check plug-in
            if (typeofFactory == null)
                throw new OxArgumentNullException("typeofFactory");

            // Rejects types that fail the IOxFactorySettingAppDomain interface check, so the later
            // cast in NewSettingAppDomain targets a type checked against that interface.
            if (!ClassUtils.CheckInterface(typeofFactory, typeof(IOxFactorySettingAppDomain), false))
                throw new OxInvalidCastException(typeof(IOxFactorySettingAppDomain).FullName +
                    " : " + typeofFactory.FullName);
            #endregion

            this.typeofFactory = typeofFactory;
        }

        #endregion ----------------------------------------------------------------------------------------

        #region IOxFactorySettingAppDomain Membres ----------------------------------------------------------------------------------------

        public IOxSettingAppDomain NewSettingAppDomain(IOxAppDomainContext context)
        {
            IOxFactorySettingAppDomain result = null;
            try
            {
                // A new factory is created for every call; none is cached between calls.
                result = (IOxFactorySettingAppDomain)TypeUtils.CreateInstanceWithReflectionPermission(typeofFactory);
                return result.NewSettingAppDomain(context);
            }
            finally
            {
                // Runs even when creation or the inner NewSettingAppDomain throws. Only the
                // factory is released here, not the returned setting.
                ClassUtils.FreeAndNull(ref result);
            }

        }

        #endregion ----------------------------------------------------------------------------------------


    }
}
