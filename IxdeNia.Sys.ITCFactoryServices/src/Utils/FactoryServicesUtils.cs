/*
 * Public entry points for building service instances and querying their synchronization,
 * persistence and SOA-compilation settings. Each public method checks its arguments, throwing a
 * specific exception for a null or wrong-kind type, and then delegates the real work to
 * InnerFactoryServicesUtils. NewInstanceService is the main path: it constructs the service, reads
 * its SyncServiceAttribute and, for persistent services whose attribute asks for synchronization,
 * verifies the synchronization type's constructor and wraps the instance. The CheckCoherence
 * methods share the private DoExceptionCheckCoherence helpers, so null and kind checks run in the
 * same order across them.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Utils.Classes;

namespace IxdeNia.Sys.ITCFactoryServices.Utils
{
    public static class FactoryServicesUtils
    {
        static FactoryServicesUtils()
        {
        }

        #region méthodes privées FactoryServicesUtils
        /// <summary>
        /// Keys come from STRUtils.TrimUpperCase. The element overload passes its Name, so an
        /// element and its name string give the same key.
        /// </summary>
        internal static string GetKey(string in_NameService)
        {
            return IxdeNia.Sys.Utils.STRUtils.TrimUpperCase(in_NameService);
        }

        internal static string GetKey(IITCInfosElement in_InfosService)
        {
            return GetKey(in_InfosService.Name);
        }

        /// <summary>
        /// Null is tested first, then IsInterface, so a null argument never reaches the interface
        /// test.
        /// </summary>
        private static void DoExceptionCheckCoherence_TypeFacade(Type in_TypeFacade)
        {
            if(in_TypeFacade == null)
            {
                throw new TypeFacadeServiceANullException("Impossible de vérifier la cohérance de la classe de synchronisation, in_TypeFacadeService) à null");
            }
            if(!in_TypeFacade.IsInterface)
            {
                throw new InvalideTypeFacadeServiceException(IxdeNia.Sys.Utils.STRUtils.Format("in_TypeFacadeService ({0}) doit être une interface pour vérifier la cohérance!",in_TypeFacade.FullName));
            }
        }

        /// <summary>
        /// The synchronization type must be non-null and a class; an interface or a value type
        /// throws NoClassSyncServiceException.
        /// </summary>
        private static void DoExceptionCheckCoherence_TypeSynchro(Type in_TypeSynchro)
        {
            if(in_TypeSynchro == null)
            {
                throw new TypeSyncServiceANullException("Impossible de vérifier la cohérance du constructeur de la classe de synchronisation, in_TypeSynchro à null");
            }
            if(!in_TypeSynchro.IsClass)
            {
                throw new NoClassSyncServiceException("Impossible de vérifier la cohérance du constructeur de la classe de synchronisation, in_TypeSynchro si celui-ci n'est pas une classe");
            }
        }

        /// <summary>
        /// Order: synchronization type null, synchronization type not a class, then service type
        /// null. The first failing check decides which exception the caller sees.
        /// </summary>
        private static void DoExceptionCheckCoherence_TypeSynchroTypeService(Type in_TypeSynchro, Type in_TypeService)
        {
            DoExceptionCheckCoherence_TypeSynchro(in_TypeSynchro);
            if(in_TypeService == null)
            {
                throw new TypeServiceANullException("Impossible de vérifier la cohérance du constructeur de la classe de synchronisation, in_TypeService à null");
            }
        }
        
        /// <summary>
        /// Used by the exact-interface check, where the facade type takes the place of the service
        /// type.
        /// </summary>
        private static void DoExceptionCheckCoherence_TypeSynchroTypeFacade(Type in_TypeSynchro, Type in_TypeFacadeService)
        {
            DoExceptionCheckCoherence_TypeSynchro(in_TypeSynchro);
            DoExceptionCheckCoherence_TypeFacade(in_TypeFacadeService);
        }

        #endregion

        #region méthodes FactoryServicesUtils

        /// <summary>
        /// HostProtection with Synchronization marks the method as exposing synchronization to
        /// hosts that restrict it; the link demand applies to the immediate caller.
        /// </summary>
        [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
        public static Object NewInstanceService(Type in_TypeService,IITCInfosElement in_InfosElement)
        {
            // IsPersistant is read from in_InfosElement without a null test, so a null element
            // ends in NullReferenceException rather than one of the typed exceptions.
            return NewInstanceService(in_TypeService,in_InfosElement.IsPersistant);
        }

        [HostProtection(SecurityAction.LinkDemand, Synchronization = true)]
        public static Object NewInstanceService(Type in_TypeService, Boolean in_IsPersistant)
        {
            if(in_TypeService == null)
            {
                throw new TypeServiceANullException("Impossible de construire le service, in_TypeService = null !");
            }

            // The instance is built before the attribute is examined, so it exists even when the
            // synchronization check below throws.
            Object _Ret = InnerFactoryServicesUtils.NewInstanceService(in_TypeService);
            SyncServiceAttribute _SyncAttr = InnerFactoryServicesUtils.GetAttributeSynchronize(in_TypeService);
            
            // Wrapping needs all three: a persistent request, the attribute on the type, and its
            // Synchronization flag. For example, a type marked for synchronization but created
            // with in_IsPersistant false is returned unwrapped.
            if(in_IsPersistant && _SyncAttr!=null && _SyncAttr.Synchronization)
            {
                // Only the constructor check is requested, with no facade type. A null or
                // non-class TypeSynchro throws from the argument checks before any result, and a
                // false result leads to the exception below.
                if(CheckCoherenceTypeSynchro(_SyncAttr.TypeSynchro,in_TypeService,null,CoherenceSynchroFlags.Constructeur))
                {
                    // The returned wrapper replaces the raw instance as the result.
                    _Ret = InnerFactoryServicesUtils.SynchroniseService(_Ret,_SyncAttr);
                }
                else
                {
                    throw new TypeSyncServiceInvalideConstructeurException(
                        IxdeNia.Sys.Utils.STRUtils.Format(
                                "Impossible de synchroniser le service {0}-->{1} constructeur invalide",
                                in_TypeService.Name,
                                in_TypeService.FullName)
                                );
                }
            }
            return _Ret;
        }

        #region Cohérence Synchro 
        public static bool CheckCoherenceTypeSynchro_Classe(Type in_TypeSynchro, Type in_TypeService)
        {
            DoExceptionCheckCoherence_TypeSynchroTypeService(in_TypeSynchro, in_TypeService);
            return InnerFactoryServicesUtils.CheckCoherenceTypeSynchro_Classe(in_TypeSynchro, in_TypeService);
        }

        public static bool CheckCoherenceTypeSynchro_ExacteInterface(Type in_TypeSynchro, Type in_TypeFacadeService)
        {
            DoExceptionCheckCoherence_TypeSynchroTypeFacade(in_TypeSynchro, in_TypeFacadeService);
            return InnerFactoryServicesUtils.CheckCoherenceTypeSynchro_ExacteInterface(in_TypeSynchro, in_TypeFacadeService);
        }

        public static bool CheckCoherenceTypeSynchro_Interfaces(Type in_TypeSynchro, Type in_TypeService)
        {
            DoExceptionCheckCoherence_TypeSynchroTypeService(in_TypeSynchro, in_TypeService);
            return InnerFactoryServicesUtils.CheckCoherenceTypeSynchro_Interfaces(in_TypeSynchro, in_TypeService);
        }

        public static bool CheckCoherenceTypeSynchro_Constructeur(Type in_TypeSynchro, Type in_TypeService)
        {
            DoExceptionCheckCoherence_TypeSynchroTypeService(in_TypeSynchro, in_TypeService);
            return InnerFactoryServicesUtils.CheckCoherenceTypeSynchro_Constructeur(in_TypeSynchro, in_TypeService);
        }

        /// <summary>
        /// The facade type is validated only when every bit of ExacteInterface is set in the flags;
        /// otherwise it is passed on unchecked, null included, as NewInstanceService does.
        /// </summary>
        public static bool CheckCoherenceTypeSynchro(Type in_TypeSynchro, Type in_TypeService,Type in_TypeFacadeService, CoherenceSynchroFlags in_FlagOptions)
        {
            DoExceptionCheckCoherence_TypeSynchroTypeService(in_TypeSynchro, in_TypeService);
            
            if((in_FlagOptions & CoherenceSynchroFlags.ExacteInterface) == CoherenceSynchroFlags.ExacteInterface)
            {
                DoExceptionCheckCoherence_TypeFacade(in_TypeFacadeService);
            }
            return InnerFactoryServicesUtils.CheckCoherenceTypeSynchro(in_TypeSynchro, in_TypeService,in_TypeFacadeService,in_FlagOptions);
        }
        #endregion

        /// <summary>
        /// Both AutorisePersistance overloads reject null before delegating; the object overload
        /// asks about the instance's runtime type.
        /// </summary>
        public static bool AutorisePersistance(Object in_InstanceService)
        {
            if(in_InstanceService== null)
            {
                throw new System.ArgumentNullException("AutorisePersistance in_InstanceService à null");
            }
            return InnerFactoryServicesUtils.AutorisePersistance(in_InstanceService.GetType());
        }

        public static bool AutorisePersistance(Type in_TypeService)
        {
            if(in_TypeService == null)
            {
                throw new System.ArgumentNullException("AutorisePersistance in_TypeService à null");
            }
            return InnerFactoryServicesUtils.AutorisePersistance(in_TypeService);
        }

        public static Boolean IsSOACompilation(Object in_Service, bool in_DefautValue)
        {
            if(in_Service == null)
            {
                throw new System.ArgumentNullException("IsSOACompilation in_Service à null");
            }
            return InnerFactoryServicesUtils.IsSOACompilation(in_Service.GetType(),in_DefautValue);
        }

        /// <summary>
        /// The IsSOACompilation overloads without a default pass false on to
        /// InnerFactoryServicesUtils.
        /// </summary>
        public static Boolean IsSOACompilation(Object in_Service)
        {
            return IsSOACompilation(in_Service,false);
        }

        public static Boolean IsSOACompilation(System.Type in_TypeService)
        {
            return IsSOACompilation(in_TypeService,false);
        }

        public static Boolean IsSOACompilation(Type in_TypeService, bool in_DefautValue)
        {
            if(in_TypeService == null)
            {
                throw new System.ArgumentNullException("IsSOACompilation in_TypeService à null");
            }
            return InnerFactoryServicesUtils.IsSOACompilation(in_TypeService, in_DefautValue);
        }

        /// <summary>
        /// The object overload asks about the instance's runtime type, after rejecting null.
        /// </summary>
        public static Boolean IsSynchronize(Object in_InstanceService)
        {
            if(in_InstanceService == null)
            {
                throw new System.ArgumentNullException("IsSynchronize in_InstanceService à null");
            }
            return InnerFactoryServicesUtils.IsSynchronize(in_InstanceService.GetType());
        }

        /// <summary>
        /// No null check is needed because typeof(T) always yields a type.
        /// </summary>
        public static Boolean IsSynchronize<T>()
        {
            return InnerFactoryServicesUtils.IsSynchronize(typeof(T));
        }

        public static Boolean IsSynchronize(Type in_Type)
        {
            if(in_Type == null)
            {
                throw new System.ArgumentNullException("IsSynchronize in_Type à null");
            }
            return InnerFactoryServicesUtils.IsSynchronize(in_Type);
        }


        #endregion
    }
}
