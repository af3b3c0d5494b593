/*
 * Holds a service instance of type T together with three Type values, each exposed through a plain
 * get/set property over its own private field. No property validates its value, and the default
 * constructor leaves the service at default(T) and every Type at null until a caller assigns them.
 */
using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
    /// Sealed and not public, so only code in this assembly can create it, and nothing can derive
    /// from it.
    /// </summary>
    sealed class ArgsWrapperService<T> : IITCArgsWrapperService<T> 
    {
        #region Attribut(s) privé(s)
           
            private T service;
            private Type typeService;
            private Type typeSyncService;
            private Type typeFacadeService;  
        #endregion
        #region Propriété(s) public(s)

            public T Service
            {
                get { return service; }
                set { service = value; }
            }

            public Type TypeService
            {
                get { return typeService; }
                set { typeService = value; }
            }

            public Type TypeSyncService
            {
                get { return typeSyncService; }
                set { typeSyncService = value; }
            }

            public Type TypeFacadeService
            {
                get { return typeFacadeService; }
                set { typeFacadeService = value; }
            }
        #endregion
        #region Constructeur(s)
            public ArgsWrapperService()
            { }    
        #endregion
    }
}
