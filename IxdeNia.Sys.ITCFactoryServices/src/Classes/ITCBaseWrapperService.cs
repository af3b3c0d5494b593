/*
 * Wraps a service instance together with its description and its service, synchronizer and facade
 * types, and can hand back a synchronized proxy around such a wrapper. NewWrapperService builds a
 * plain wrapper from the arguments and, when asked, passes it to Synchronized. Synchronized
 * returns a nested proxy that reads every property from the inner wrapper and reports
 * IsSynchronized as true. The proxy and the inner wrapper share one lock object, the inner
 * wrapper's SyncRoot, which the proxy's Service setter takes. Disposing a plain wrapper frees its
 * service; disposing the proxy frees the inner wrapper.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
    internal class ITCBaseWrapperService<T, I>: ITCObject, IBaseWrapperService<T, I> where T: IITCInfosElement where I:IITCBaseService
    {
        private object syncRoot;
        private T infosElement;
        private I service;
        private Type typeService;
        private Type typeSyncService;
        private Type typeFacadeService;

        #region Properties
        public virtual Type TypeSyncService
        {
            get { return typeSyncService; }
        }

        public virtual Type TypeFacadeService
        {
            get { return typeFacadeService; }
        }

        public virtual T InfosService
        {
            get { return infosElement; }
        }

        public virtual I Service
        {
            get { return service; }
            set { service = value; }
        }

        public virtual Type TypeService
        {
            get { return typeService; }
        }

        public virtual object SyncRoot
        {
            get
            {
                // Creates the lock object lazily. CompareExchange stores the new object only while
                // the field is still null, so two threads racing here both return the same
                // instance.
                if (syncRoot == null)
                    System.Threading.Interlocked.CompareExchange(ref syncRoot, new object(), null);
                return syncRoot;
            }
        }

        public virtual bool IsSynchronized
        {
            get { return false; }
        }
        #endregion

        #region Constructeur

        /// <summary>
        /// Instances can only be made through the protected constructor or the static activators.
        /// </summary>
        private ITCBaseWrapperService() { }

        /// <summary>
        /// Constructeur
        /// </summary>
        protected ITCBaseWrapperService(T in_InfosElement, ArgsWrapperService<I> in_Args)
        {
            infosElement = in_InfosElement;
            // A null argument set is allowed: the wrapper then keeps only its description, with
            // null types and a default service. The synchronized proxy relies on this by passing
            // null.
            if (in_Args != null)
            {
                typeService = in_Args.TypeService;
                typeFacadeService = in_Args.TypeFacadeService;
                typeSyncService = in_Args.TypeSyncService;
                service = in_Args.Service;
            }
        }
        #endregion

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            // The base dispose runs first, then the held service is freed and the field reset so
            // the wrapper no longer refers to it.
            ClassUtils.FreeObject(service);
            service = default(I);
        }

        #region Activateur
        [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
        internal static ITCBaseWrapperService<T, I> NewWrapperService(T in_InfosElement, ArgsWrapperService<I> in_Args, bool in_IsSynchro)
        {
            // With in_IsSynchro true the caller receives the proxy, not the plain wrapper, which
            // is then reachable only through the proxy.
            return
                in_IsSynchro ?
                    ITCBaseWrapperService<T, I>.Synchronized(NewWrapper(in_InfosElement, in_Args)) :
                    NewWrapper(in_InfosElement, in_Args);
        }

        [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
        internal static ITCBaseWrapperService<T, I> Synchronized(ITCBaseWrapperService<T, I> in_wrapperService)
        {
            if (in_wrapperService == null)
                throw new ArgumentNullException("in_wrapperService");
            return new ITCSyncWrapperService<T, I>(in_wrapperService);
        }

        internal static ITCBaseWrapperService<T, I> NewWrapper(T in_InfosService, ArgsWrapperService<I> in_Args)
        {
            return new ITCBaseWrapperService<T, I>(in_InfosService, in_Args);
        }
        #endregion

        #region IITCInfosElement Membres
        /// <summary>
        /// These members read through the virtual InfosService property, so on the proxy they
        /// return the inner wrapper's description rather than the proxy's own default field.
        /// </summary>
        Type IITCInfosElement.InterfaceFullName
        {
            get { return InfosService.InterfaceFullName; }
        }

        string IITCInfosElement.Name
        {
            get { return InfosService.Name; }
        }

        Type IITCInfosElement.ClassFullName
        {
            get { return InfosService.ClassFullName; }
        }

        bool IITCInfosElement.IsPersistant
        {
            get { return InfosService.IsPersistant; }
        }
        #endregion

        #region Nested type: ITCSyncWrapperService
        /// <summary>
        /// Proxy returned by Synchronized. Its base part is built with a default description and no
        /// arguments, so each override here forwards to the wrapped instance instead of the
        /// inherited fields.
        /// </summary>
        private sealed class ITCSyncWrapperService<ST, SI> : ITCBaseWrapperService<ST, SI>
            where ST : IITCInfosElement
            where SI : IITCBaseService
        {
            private ITCBaseWrapperService<ST, SI> wrapper;

            #region Properties
            public override ST InfosService
            {
                get { return wrapper.InfosService; }
            }

            public override Type TypeService
            {
                get { return wrapper.TypeService; }
            }

            public override Type TypeSyncService
            {
                get { return wrapper.TypeSyncService; }
            }

            public override Type TypeFacadeService
            {
                get { return wrapper.TypeFacadeService; }
            }

            public override object SyncRoot
            {
                // Returning the inner wrapper's SyncRoot means locking on the proxy or on the
                // wrapper takes the same lock.
                get { return wrapper.SyncRoot; }
            }

            public override bool IsSynchronized
            {
                get { return true; }
            }

            public override SI Service
            {
                // The getter reads wrapper.Service, not the proxy's own field, and is not locked.
                get { return wrapper.Service; }

                set
                {
                    //il faut mettre a jour pour tout le monde
                    // cette fonction peut etre utilisée pour faire de l'injection d'objet
                    object o = wrapper.SyncRoot;
                    System.Threading.Monitor.Enter(o);
                    try
                    {
                        wrapper.Service = value;
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(o);
                    }
                }
            }
            #endregion

            protected override void ExpliciteDispose()
            {
                // Frees the inner wrapper and drops the reference to it.
                ClassUtils.FreeObject(wrapper);
                wrapper = null;
            }

            #region Constructeur
            private ITCSyncWrapperService() { }

            internal ITCSyncWrapperService(ITCBaseWrapperService<ST, SI> in_WrapperService)
                : base(default(ST), null)
            {
                wrapper = in_WrapperService;
            }
            #endregion
        }
        #endregion
    }
}
