using System;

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
        /// Must match the name of a registered factory, or the lookup fails.
        /// </summary>
        string NameFactoryServices { get; }
    }

    public interface IITCInfosFactory : IITCInfosElement
    {
        /// <summary>
        /// Turns on SOA-compilation checks during validation.
        /// </summary>
        bool SOACompilation { get;}
    }

    public interface IITCInfosSOAEnvironnement : IITCInfosFactory, IITCInfosElement
    {
        bool Debug { get; }

        IITCInfosFactoryServicesCollection InfosFactories { get; }
        IITCInfosServiceCollection InfosServices { get;}
    }

}//ns
