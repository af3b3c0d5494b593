/*
 * Names a service type to install; the constructor accepts only a non-null class type, so null
 * throws OxArgumentNullException and interfaces, structs and enums throw OxArgumentException at
 * attribute construction.
 */
using System;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    public sealed class OxInstallRemoteServiceAttribute : OxBaseAttribute
    {
        private readonly Type typeOfService;

        public Type TypeOfService { get { return typeOfService; } }

        public OxInstallRemoteServiceAttribute(Type typeOfService)
        {
            if (typeOfService == null) { throw new OxArgumentNullException("typeOfService"); }
            if (!typeOfService.IsClass) { throw new OxArgumentException(typeOfService.FullName + " not class"); }
            this.typeOfService = typeOfService;
        }
    }
}
