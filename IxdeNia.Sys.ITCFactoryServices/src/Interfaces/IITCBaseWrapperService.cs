using System;

namespace IxdeNia.Sys.ITCFactoryServices.Interfaces
{
    /// <summary>
    /// Carries the service and its three types into the wrapper constructor.
    /// </summary>
    public interface IITCArgsWrapperService<T>
    {
        T Service { get;  }
        Type TypeService { get; }
        Type TypeSyncService { get; }
        Type TypeFacadeService { get;  }
    }
    
    /// <summary>
    /// Cette interfact represnte un objet permettant de fabriquer ou de synchroniser un service.
    /// </summary>
    public interface IBaseWrapperService<T, I> : IITCArgsWrapperService<I>, IITCInfosElement, IxdeNia.Sys.Interfaces.IITCSyncClasse, IxdeNia.Sys.Interfaces.IITCObject where T : IITCInfosElement where I : IITCBaseService
    {
        /// <summary>
        /// This is the typed descriptor; the IITCInfosElement members are forwarded through it.
        /// </summary>
        T InfosService { get;}
    }
}
