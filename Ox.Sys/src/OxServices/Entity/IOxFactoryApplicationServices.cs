/*
 * Factory creating IApplicationService instances, either from a generic type parameter or from a
 * runtime Type.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.Sys.OxServices.Entity
{
    public interface IOxFactoryApplicationServices : IOxFactory
    {
        T NewServices<T>() where T : IApplicationService;
        IApplicationService NewServices(Type type);

    }
}
