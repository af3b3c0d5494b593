/*
 * Reflection helpers for building services. They read SyncServiceAttribute,
 * SOACompilationAttribute and NoPersistanceServiceAttribute from types, create service instances,
 * and wrap a service in a synchronization class through a constructor that takes the service. They
 * also check that a chosen synchronization type fits a service, and CheckCoherenceTypeSynchro
 * combines those checks according to CoherenceSynchroFlags. All members are static and the class
 * keeps no state.
 */
using System;
using System.Reflection;
using System.Security.Permissions;
using IxdeNia.Sys.ITCFactoryServices.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Utils.Classes;

namespace IxdeNia.Sys.ITCFactoryServices.Utils
{
    static class InnerFactoryServicesUtils
    {
        #region Constructeur(s)
        
            static InnerFactoryServicesUtils()
            { }
        
        #endregion

        #region Méthode(s) internal(s)
        
            #region Reflexion pour la classe de service

            /// <summary>
            /// Includes non-public instance constructors, so a synchronization class may hide its
            /// wrapping constructor; the same flags are used both to find that constructor and to
            /// invoke it.
            /// </summary>
            internal static BindingFlags OptionConstructeur
            {
                get 
                {
                    return BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
                }
            }		

            // Permet de récupérer les infos du service présentes dans l'attribut de la ClassService
            internal static SyncServiceAttribute GetAttributeSynchronize(Type in_Type)
            {
                // Inherited attributes are ignored (false). When the array has elements, element 0
                // is returned, otherwise null.
                SyncServiceAttribute[] _SynchroAttrs = StandardAttributeUtils.GetCustomAttributes<SyncServiceAttribute, Type>(in_Type, false);
                
                if (CollectionUtils.IsElementArray(_SynchroAttrs))
                    return _SynchroAttrs[0];
                else
                    return null;
            }

            #region Création d'instances

            [HostProtection(Synchronization = true)]
            internal static object NewInstanceService(Type in_TypeService)
            {
                return ClassUtils.NewInstance(in_TypeService, true);
            }

            #endregion

            #region Détermination du mode de création d'un SOA_Compilation sur un service

            /// <summary>
            /// When the attribute is present, its value wins over in_DefautValue, whether it says
            /// true or false. Only the first attribute found is read.
            /// </summary>
            internal static bool IsSOACompilation(Type in_TypeService, bool in_DefautValue)
            {
                object[] _InfosSOAComps = StandardAttributeUtils.GetCustomAttributes(typeof(SOACompilationAttribute), in_TypeService);

                if (CollectionUtils.IsElementArray(_InfosSOAComps))
                    return ((SOACompilationAttribute)_InfosSOAComps[0]).SOACompilation;
                else
                    return in_DefautValue;
            }

            internal static bool AutorisePersistance(Type in_TypeService)
            {
                object[] _InfosSOAComps = StandardAttributeUtils.GetCustomAttributes(typeof(NoPersistanceServiceAttribute), in_TypeService);

                // Only the attribute's presence matters, not its contents: a type carrying
                // NoPersistanceServiceAttribute gives false, and any other type gives true.
                return !(CollectionUtils.IsElementArray(_InfosSOAComps));
            }


            #endregion

            #region Création de classe de synchronisation

            // Permet de créer un objet de synchro de service
            internal static object SynchroniseService(object in_Service, Type in_TypeSyncService)
            {
                // The service is passed as the single constructor argument, which is the same
                // constructor shape that CheckCoherenceTypeSynchro_Constructeur looks for.
                return ClassUtils.NewInstance(in_TypeSyncService, new object[] { in_Service }, OptionConstructeur);
            }

            internal static object SynchroniseService(object in_Service, SyncServiceAttribute in_SyncServiceAttr)
            {
                // in_SyncServiceAttr must not be null, since its TypeSynchro is read directly.
                return SynchroniseService(in_Service, in_SyncServiceAttr.TypeSynchro);
            }

            #endregion

            #region Cohérence type de synchronisation

            // Permet de vérifier que la classe de synchro utilisé est adéquate
            internal static bool CheckCoherenceTypeSynchro_Classe(Type in_TypeSynchro, Type in_TypeService)
            {
                return ClassUtils.ClassIs(in_TypeService,in_TypeSynchro);
            }

            internal static bool CheckCoherenceTypeSynchro_ExacteInterface(Type in_TypeSynchro, Type in_TypeFacadeService)
            {
                // The interface is matched by full name among those the synchronization type
                // implements. GetInterface returns null when none matches and throws
                // AmbiguousMatchException when several match.
                return in_TypeSynchro.GetInterface(in_TypeFacadeService.FullName)!=null;
            }

            internal static bool CheckCoherenceTypeSynchro_Interfaces(Type in_TypeSynchro, Type in_TypeService)
            {
                // Returns true at the first service interface the synchronization type also
                // implements, tried in GetInterfaces order. A service with no interfaces gives
                // false.
                Type[] _InterfaceServices= in_TypeService.GetInterfaces();
                if (CollectionUtils.IsElementArray(_InterfaceServices))
                {
                    for(int i=0;i<_InterfaceServices.Length;i++) // Option FxCoP
                    {
                        if (CheckCoherenceTypeSynchro_ExacteInterface(in_TypeSynchro,_InterfaceServices[i]))
                            return true;
                    }
                    return false;
                }
                return false;
            }

            // Permet de détrminer qu'il existe bien un constructeur qui prend en paramètre un objet 
            // de type T
            internal static bool CheckCoherenceTypeSynchro_Constructeur(Type in_TypeSynchro, Type in_TypeService)
            {
                // A one-slot modifier with its slot set to true is passed along with
                // ITCBinderConstructorSyncService. Which constructors taking in_TypeService count
                // as a match therefore depends on that binder.
                ParameterModifier _p = new ParameterModifier(1);
                _p[0] = true;
                return in_TypeSynchro.GetConstructor(OptionConstructeur, new ITCBinderConstructorSyncService(), new Type[] { in_TypeService }, new ParameterModifier[] { _p }) != null;
            }

            /// <summary>
            /// The type checks run in the order ExacteInterface, Class, Interfaces, and each runs
            /// only if its flag is set and the earlier ones failed. The constructor check is
            /// independent of them. Example: with ExacteInterface and Constructeur set, a sync type
            /// that implements the facade interface but lacks the constructor gives true &amp;&amp;
            /// false = false.
            /// </summary>
            internal static bool CheckCoherenceTypeSynchro(Type in_TypeSynchro, Type in_TypeService, Type in_TypeFacadeService,CoherenceSynchroFlags in_FlagOptions)
            {
                // _Coherence starts false, so with no type flag set the result is always false.
                // _ConstructCoherence starts true, so the constructor is required only when the
                // Constructeur flag is set.
                bool _Coherence = false;
                bool _ConstructCoherence = true;

                if ((in_FlagOptions & CoherenceSynchroFlags.ExacteInterface) == CoherenceSynchroFlags.ExacteInterface)
                    _Coherence = CheckCoherenceTypeSynchro_ExacteInterface(in_TypeSynchro, in_TypeFacadeService);

                if ((!_Coherence) && ((in_FlagOptions & CoherenceSynchroFlags.Class) == CoherenceSynchroFlags.Class))
                    _Coherence = CheckCoherenceTypeSynchro_Classe(in_TypeSynchro, in_TypeService);

                if ((!_Coherence) && ((in_FlagOptions & CoherenceSynchroFlags.Interfaces) == CoherenceSynchroFlags.Interfaces))
                    _Coherence = CheckCoherenceTypeSynchro_Interfaces(in_TypeSynchro, in_TypeService);

                if ((in_FlagOptions & CoherenceSynchroFlags.Constructeur) == CoherenceSynchroFlags.Constructeur)
                    _ConstructCoherence = CheckCoherenceTypeSynchro_Constructeur(in_TypeSynchro, in_TypeService);

                return (_Coherence && _ConstructCoherence);
            }
            #endregion

            internal static bool IsSynchronize(Type in_Type)
            {
                SyncServiceAttribute _SyncAttr = GetAttributeSynchronize(in_Type);
                // A type without the attribute counts as not synchronized; otherwise the
                // attribute's Synchronization value decides.
                return (_SyncAttr != null)?(_SyncAttr.Synchronization):false; // Option FxCop
            }

            #endregion
        #endregion
    }
}
