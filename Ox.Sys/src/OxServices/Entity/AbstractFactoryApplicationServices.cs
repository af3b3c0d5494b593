/*
 * Builds a map from service contract interfaces to implementing classes by scanning one assembly's
 * types once, in the constructor, and then creates services on demand. A class enters the map only
 * if it carries OxRegistryApplicationServiceAttribute. An abstract class with the attribute, or
 * one that does not implement its declared contract, makes construction throw
 * OxTechnicalException. NewServices looks up the requested contract and builds a new instance of
 * the mapped class on each call. It throws FactoryApplicationServicesException when the contract
 * was never registered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

namespace Ox.Sys.OxServices.Entity
{
    public abstract class AbstractFactoryApplicationServices: OxObject, IOxFactoryApplicationServices
    {
        #region fields

        /// <summary>
        /// Keyed by contract interface, valued by implementing class; only the constructor fills
        /// it, so the set of services is fixed once the factory exists.
        /// </summary>
        private Dictionary<Type, Type> registriesServices;

        #endregion fields

        #region constructor

        protected AbstractFactoryApplicationServices(Assembly assemblyImplementation)
        {
            if ((object)assemblyImplementation == null) { throw new OxArgumentNullException("assemblyImplementation"); }

            registriesServices = new Dictionary<Type, Type>();

            #region EntityService

            Type[] ty = assemblyImplementation.GetTypes();
            if (ty.IsElementArray())
            {
                foreach (var item in ty)
                {
                    if (item.IsClass)
                    {
                        OxRegistryApplicationServiceAttribute attribute = item.GetCustomAttributesNotAllowMultiple<OxRegistryApplicationServiceAttribute, Type>(false);
                        if (attribute != null)
                        {
                            if (item.IsAbstract) { throw new OxTechnicalException(item.FullName + " is Abstract, not registry"); }

                            if (!item.CheckInterface(attribute.Contract, false))
                            { throw new OxTechnicalException(item.FullName + " not implemented the contract : " + attribute.Contract.FullName); }

                            // Dictionary.Add throws ArgumentException on a repeated key, so two
                            // classes registering the same contract stop construction.
                            registriesServices.Add(attribute.Contract, item);
                        }
                    }
                }
            }

            #endregion EntityService
        }

        #endregion constructor

        #region Methods

        public IApplicationService NewServices(Type type)
        {
            // A null type makes ContainsKey throw ArgumentNullException instead of the factory
            // exception below.
            if (registriesServices.ContainsKey(type))
            { return (IApplicationService)registriesServices[type].NewInstance(true); }

            throw new FactoryApplicationServicesException(type.FullName + " not defined");
        }

        /// <summary>
        /// Typed overload: registered under typeof(T) and cast back to T, so the contract used at
        /// registration must be T itself.
        /// </summary>
        public T NewServices<T>() where T : IApplicationService
        { return (T)NewServices(typeof(T)); }

        #endregion Methods
    }
}
