using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices.Services.Interfaces
{
    /// <summary>
    /// Cette interface represente n'importe quel <![CDATA[Type]]> d'un implementation de service
    /// </summary>	
    public interface IITCServiceType
    {
        /// <summary>
        /// Hides object.GetType at the interface level; implementations supply the service's type.
        /// </summary>
        Type GetType();
    }
}
