/*
 * Configuration-side descriptions of services, factories and the SOA environment, and the
 * collections holding them. Every description carries a name, class type, interface type and
 * persistence flag. Service descriptions add the name of their factory, and the environment
 * description lists the factories and services it holds.
 */
using System;
using System.Collections;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    public interface IITCInfosElement
    {
        string Name { get;}
        Type ClassFullName { get; }
        bool IsPersistant { get;}
        Type InterfaceFullName { get;}
    }

    public interface IITCInfosService : IITCInfosElement
    {
        /// <summary>
        /// Must match the name of a registered factory, or SOAEnvironnement.NewSOAService throws.
        /// </summary>
        string NameFactoryServices { get; }
    }

    public interface IITCInfosFactory : IITCInfosElement
    {
        bool SOACompilation { get;}
    }

    /// <summary>
    /// Description d'une fabrique de services.
    /// </summary>
    public interface IITCInfosFactoryServices : IITCInfosFactory
    {
    }

    public interface IITCInfosElementCollection<T> : IITCConfigurationElementCollection<T> where T : IITCInfosElement
    {
    }

    public interface IITCInfosServiceCollection : IITCConfigurationElementCollection<IITCInfosService>
    {
    }

    public interface IITCInfosFactoryServicesCollection : IITCConfigurationElementCollection<IITCInfosFactoryServices>, IEnumerable
    {
    }

    public interface IITCInfosSOAEnvironnement : IITCInfosFactory, IITCInfosElement
    {
        bool Debug { get; }

        IITCInfosFactoryServicesCollection InfosFactories { get; }
        IITCInfosServiceCollection InfosServices { get;}
    }

}//ns
