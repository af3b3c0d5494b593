/*
 * Resolves services by name through one static entry point whose behaviour the static constructor
 * fixes once, from the application configuration. If the section named SOAEnvirronement is an
 * IITCInfosSOAEnvironnement, a synchronized environment is built, initialized and given the
 * default factory services, and every lookup is handed to it. Otherwise every lookup throws
 * SOAEnvirronementNonInitException.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.ITCFactoryServices.Configuration;
using IxdeNia.Sys.ITCFactoryServices.Classes;

namespace IxdeNia.Sys.ITCFactoryServices
{
    /// <summary>
    /// Gestion des services de l'environnement SOA
    /// </summary>    
    public static class ITCProviderFactoryServices
    {
        #region Attributs privés
        
            private static IITCInternalSOAEnvironnement envirronement;
            /// <summary>
            /// Only the static constructor assigns this, so Service calls it without any further
            /// check.
            /// </summary>
            private static GetServiceHandler OnGetService;
        
        #endregion

        #region Constructeur
            
            /// <summary>
            /// Constructeur static
            /// </summary>
            static ITCProviderFactoryServices()
            {
                IITCInfosSOAEnvironnement _InfosSOAEnvironnement;
                // The as cast turns a section of any other type into null, so such a section is
                // treated exactly like having no configuration.
                _InfosSOAEnvironnement = ControlerRegisterClass.ConfigManager.GetApplicationSection("SOAEnvirronement") as IITCInfosSOAEnvironnement;
               
                if (_InfosSOAEnvironnement != null)
                {
                    //Création de l'environnement
                    envirronement = new SyncSOAEnvironement(new SOAEnvironnement());
                    // The environment is initialized from the configuration before the default
                    // factory services are registered. Those services are built from its
                    // SOACompilation setting.
                    envirronement.Init(null, _InfosSOAEnvironnement);
                    //Enregistrement des services de base de la fabrique de service
                    envirronement.Add(ITCInfosFactoryService.Defaut(_InfosSOAEnvironnement.SOACompilation));
                    
                    OnGetService = envirronement.NewSOAService;
                }
                else
                {
                    OnGetService = No_EnvironnmentSOA;
                }
            }

            private static object No_EnvironnmentSOA(string in_NameService)
            {
                // The requested name is ignored, so any request fails in the same way while no
                // configuration is present.
                throw new SOAEnvirronementNonInitException("Aucun paramétrage sur l'environnement SOA est défini!!");
            }

            private static object Get_Service(string in_NameService)
            {
                return envirronement.NewSOAService(in_NameService);
            }

        #endregion

        #region Méthode(s) public(s)

            /// <summary>
            /// Permet de récupérer un service
            /// </summary>
            /// <param name="in_NameService">Nom du service</param>
            public static object Service(string in_NameService)
            {
                // An exception thrown by the static constructor would surface here, on first use,
                // as a TypeInitializationException.
                return OnGetService(in_NameService);
            }

        #endregion
    }
}
