using System;
using IxdeNia.Sys.Utils;
using System.Reflection;


namespace IxdeNia.Sys.ITCFactoryServices.Classes
{
   /// <summary>
   /// Applies the configurable SOA rules at each stage. By default the facade may expose methods
   /// only, service and facade sit in different assemblies, the interface name is required, and the
   /// sealing and sync-service checks are off.
   /// </summary>
   public sealed class SOAValidatorAttribute: AbstractSOAValidatorAttribute
   {
      private DetailTypeFacade attributsFacade = DetailTypeFacade.Methodes;
      private IsolationFacadeEtService isolation = IsolationFacadeEtService.Assembly;
      private PorteeTypeObjet porteeService = PorteeTypeObjet.Service_SOA;
      private PorteeTypeObjet porteeFacadeService = PorteeTypeObjet.FacadeService_SOA;
      private bool forceServiceSealed;
      private bool interfaceFullNameObligatoire = true;
      private bool valideSyncService;

      /// <summary>
      /// Obtient ou initialise la valeur indiquant si le nom complet de l'interface est obligatoire.
      /// </summary>
      public bool InterfaceFullNameObligatoire
      {
         get { return interfaceFullNameObligatoire; }
         set { interfaceFullNameObligatoire = value; }
      }

      /// <summary>
      /// Obtien ou définit la valeur indiquant si le syncservice doit uitliser la même porté que le service.
      /// </summary>
      public bool ValideSyncService
      {
         get { return valideSyncService; }
         set { valideSyncService = value; }
      }

      /// <summary>
      /// Obtient ou inistialise le type d'isolation voulu.
      /// </summary>
      public IsolationFacadeEtService Isolation
      {
         get { return isolation; }
         set { isolation = value; }
      }

      /// <summary>
      /// Obtient ou initialise la portée du serice.
      /// </summary>
      public PorteeTypeObjet PorteeService
      {
         get { return porteeService; }
         set { porteeService = value; }
      }

      /// <summary>
      /// Obtient ou initialise la portée de la façade du service.
      /// </summary>
      public PorteeTypeObjet PorteeFacadeService
      {
         get { return porteeFacadeService; }
         set { porteeFacadeService = value; }
      }
      /// <summary>
      /// Obtient ou initialise la valeur indiquant si le service doit est scellé.
      /// </summary>
      public bool ForceServiceSealed
      {
         get { return forceServiceSealed; }
         set { forceServiceSealed = value; }
      }

      /// <summary>
      /// Obtient ou initialise les attributs que doit posséder la façade du serivce.
      /// </summary>
      public DetailTypeFacade AttributsFacade
      {
         get { return attributsFacade; }
         set { attributsFacade = value; }
      }

      /// <summary>
      /// Constructeur de la classe.
      /// </summary>
      public SOAValidatorAttribute()
         : base()
      {
      }

      /// <summary>
      /// Vérifie si le nom complet de l'interface est renseigné 
      /// si la propriété InterfaceFullName est obligatoire.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      private void CheckInterfaceFullName(object in_ContextService,
         IArgsValidator in_Args)
      {
         // Only null counts as missing, so an empty string passes.
         if (InterfaceFullNameObligatoire
            && (in_Args.InfosElement.InterfaceFullName == null))
         {
            throw new TypeFacadeServiceNonRenseigneException(
               STRUtils.Format("Pour respecter le modèle SOA il faut renseigner InterfaceFullName. Le service {0}-->{1} n'est pas valide",
               in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
         }
      }

      /// <summary>
      /// Vérifie si le service et la façade sont correctement isolé.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      private void CheckIsolationServiceEtFacade(object in_ContextService,
         IArgsValidator in_Args)
      {
         switch (Isolation)
         {
            case IsolationFacadeEtService.Assembly:
               // Compares the loaded assemblies, so a facade and a service in one assembly fail
               // whatever their namespaces.
               if (in_Args.TypeFacade.Assembly == in_Args.TypeService.Assembly)
               {
                  throw new SOAEnvirronementIsolationException(
                     "Le service doît être isolé de la façade. Ils ne doivent pas être dans le même Assembly!");
               }
               break;

            case IsolationFacadeEtService.AssemAndNameSpace:
               throw new SOAValidatorNonGereException("IsolationFacadeEtService.AssemAndNameSpace : Non géré");

            case IsolationFacadeEtService.AssemOrNameSpace:
               throw new SOAValidatorNonGereException("IsolationFacadeEtService.AssemOrNameSpace : Non géré");

            case IsolationFacadeEtService.NameSpace:
               throw new SOAValidatorNonGereException("IsolationFacadeEtService.NameSpace : Non géré");

            // Aucune turns the isolation check off.
            case IsolationFacadeEtService.Aucune:
               break;

            default:
               throw new SOAValidatorIsolationException(
                  "Type isolation non reconnu " + Isolation.ToString());
         }
      }

      /// <summary>
      /// Vérifie si les évennements sont ou non autorisés.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      private void CheckAutoriseEvents(object in_ContextService,
         IArgsValidator in_Args)
      {
         // Events are checked only when the Events flag is off. Only public events are seen.
         if (!Autorise_AttributFacade(DetailTypeFacade.Events, this.attributsFacade)
            && (CollectionUtils.IsElementArray(in_Args.TypeFacade.GetEvents())))
         {
            throw new InvalideFacadeSOAEnvirronementException(
               STRUtils.Format("La façade {0}-->{1} pour le service {2}-->{3} n'autorise pas d'évènements!",
                  in_Args.TypeFacade.Name, in_Args.TypeFacade.FullName,
                  in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
         }
      }

      /// <summary>
      /// Vérifie si les méthodes sont ou non autorisées.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      private void CheckAutoriseMethodes(object in_ContextService,
         IArgsValidator in_Args)
      {
         // GetMethods also returns property accessors and event add/remove methods, so turning
         // Methodes off also rejects any facade that has properties or events.
         if (!Autorise_AttributFacade(DetailTypeFacade.Methodes, this.attributsFacade)
            && (CollectionUtils.IsElementArray(in_Args.TypeFacade.GetMethods())))
         {
            throw new InvalideFacadeSOAEnvirronementException(
               STRUtils.Format("La façade {0}-->{1} pour le service {2}-->{3} n'autorise pas de méthodes!",
                  in_Args.TypeFacade.Name, in_Args.TypeFacade.FullName,
                  in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
         }
      }

      /// <summary>
      /// Vérifie si les propriétées sont ou non autorisées.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      private void CheckAutoriseProperties(object in_ContextService,
         IArgsValidator in_Args)
      {
         bool autoriseWriteProperty = Autorise_AttributFacade(
            DetailTypeFacade.Property_Set, this.attributsFacade);
         bool autoriseReadProperty = Autorise_AttributFacade(
            DetailTypeFacade.Property_Get, this.attributsFacade);

         // Skipped entirely when both reading and writing are allowed.
         if (!(autoriseWriteProperty && autoriseReadProperty))
         {
            PropertyInfo[] properties = in_Args.TypeFacade.GetProperties();
            bool isProperty = CollectionUtils.IsElementArray(properties);
            bool isGetProperty = false;
            bool isSetProperty = false;
            foreach (PropertyInfo info in properties)
            {
               if (info.CanRead)
               {
                  isGetProperty = true;
               }

               if (info.CanWrite)
               {
                  isSetProperty = true;
               }
            }

            // When neither reading nor writing is allowed, any property fails with this general
            // message before the read and write checks run.
            if (isProperty && !autoriseWriteProperty && !autoriseReadProperty)
            {
               throw new InvalideFacadeSOAEnvirronementException(STRUtils.Format(
                  "La façade {0}-->{1} pour le service {2}-->{3} n'autorise pas de propriétées!",
                     in_Args.TypeFacade.Name, in_Args.TypeFacade.FullName,
                     in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
            }

            // For example, with Property_Get allowed and Property_Set not, a get-only property
            // passes but a get/set property fails here.
            if (!autoriseWriteProperty && isSetProperty)
            {
               throw new InvalideFacadeSOAEnvirronementException(
                  STRUtils.Format(
                  "La façade {0}-->{1} pour le service {2}-->{3} n'autorise pas de propriétées en écriture!",
                     in_Args.TypeFacade.Name, in_Args.TypeFacade.FullName,
                     in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
            }

            if (!autoriseReadProperty && isGetProperty)
            {
               throw new InvalideFacadeSOAEnvirronementException(
                  STRUtils.Format(
                     "La façade {0}-->{1} pour le service {2}-->{3} n'autorise pas de propriétées en lecture!",
                     in_Args.TypeFacade.Name, in_Args.TypeFacade.FullName,
                     in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
            }
         }
      }

      /// <summary>
      /// Vérifie si la portée est autorisée pour cette objet.
      /// </summary>
      /// <param name="in_TypeAValider">Type en cours de validation.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      /// <param name="in_Portee">Portée autorisée.</param>
      private void CheckPorteeServiceOuFacade(Type in_TypeAValider, IArgsValidator in_Args,
         PorteeTypeObjet in_Portee)
      {
         // Each visibility the type reports maps to one flag, and that flag must be present in the
         // allowed set. The first one missing decides the error.
         if (in_TypeAValider.IsPublic)
         {
            if (!Autorise_Portee(PorteeTypeObjet.Public, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.Public));
            }
         }

         if (in_TypeAValider.IsNestedAssembly)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNestedAssembly, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNestedAssembly));
            }
         }

         if (in_TypeAValider.IsNestedFamANDAssem)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNestedFamANDAssem, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNestedFamANDAssem));
            }
         }

         if (in_TypeAValider.IsNestedFamily)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNestedFamily, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNestedFamily));
            }
         }

         if (in_TypeAValider.IsNestedFamORAssem)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNestedFamORAssem, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNestedFamORAssem));
            }
         }

         if (in_TypeAValider.IsNestedPrivate)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNestedPrivate, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNestedPrivate));
            }
         }

         if (in_TypeAValider.IsNestedPublic)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNestedPublic, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNestedPublic));
            }
         }

         if (in_TypeAValider.IsNotPublic)
         {
            if (!Autorise_Portee(PorteeTypeObjet.IsNotPublic, in_Portee))
            {
               throw new SOAEnvirronementPorteeException(
                 GetMessageErreur(in_Args, in_TypeAValider, PorteeTypeObjet.IsNotPublic));
            }
         }
      }

      /// <summary>
      /// Vérifie si les propriétés du service sont correctement définies.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      private void CheckPorteeService(object in_ContextService, IArgsValidator in_Args)
      {
         // Sealing is checked before visibility, so an unsealed service reports that error first.
         if (ForceServiceSealed && !in_Args.TypeService.IsSealed)
         {
            throw new SOAEnvirronementPorteeException(
                  STRUtils.Format("Le service {0}-->{1} doit être sealed",
                     in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName));
         }

         CheckPorteeServiceOuFacade(in_Args.TypeService, in_Args, this.porteeService);
      }

      /// <summary>
      /// Renvoi le texte d'exception formaté.
      /// </summary>
      /// <param name="in_Args">Arguments validateur.</param>
      /// <param name="in_TypeAValider">Type en cour de validation.</param>
      /// <param name="in_Portee">Portée de l'objet.</param>
      /// <returns>Le texte formaté.</returns>
      private string GetMessageErreur(IArgsValidator in_Args,
         Type in_TypeAValider, PorteeTypeObjet in_Portee)
      {
         string message;
         if (in_Args.TypeFacade == in_TypeAValider)
         {
            message = "La façade du service {0}-->{1} n'autorise pas à être '{2}'!";
         }
         else if (in_Args.TypeService == in_TypeAValider)
         {
            message = "Le service {0}-->{1} n'autorise pas à être '{2}'!";
         }
         else
         {
            message = "Le service de synchronisation du service {0}-->{1} n'autorise pas à être '{2}'!";
         }

         return STRUtils.Format(message,
            in_Args.InfosElement.Name, in_Args.InfosElement.ClassFullName, in_Portee.ToString());
      }

      /// <summary>
      /// Renvoi vrai si l'attribut de facade est autorisé.
      /// </summary>
      /// <param name="in_AttributFacade">Attribut de facade en cours de contrôle.</param>
      /// <param name="in_ValueAttributFacade">Attributs de facades autoriséss.</param>
      /// <returns>Vrai si l'attribut de facade est autorisé.</returns>
      private bool Autorise_AttributFacade(DetailTypeFacade in_AttributFacade,
         DetailTypeFacade in_ValueAttributFacade)
      {
         // Same bit rule as the declaration check: with Methodes|Events allowed, Events passes and
         // Property_Get fails.
         return (in_ValueAttributFacade & in_AttributFacade) == (in_AttributFacade);
      }

      /// <summary>
      /// Renvoi vrai si la portée est autorisée.
      /// </summary>
      /// <param name="in_Protee">Portée en cours de contrôle.</param>
      /// <param name="in_ValuePortee">Portées autorisées.</param>
      /// <returns>Vrai si la portée est autorisée.</returns>
      private bool Autorise_Portee(PorteeTypeObjet in_Protee, PorteeTypeObjet in_ValuePortee)
      {
         return (in_Protee & in_ValuePortee) == (in_Protee);
      }

      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création pour le type SyncService.
      /// </summary>
      protected override void DoSOAValidate_TypeSyncService(object in_ContextService,
         IArgsValidator in_Args)
      {
         // The sync type is checked against the service's visibility, not the facade's. This check
         // is off by default.
         if (this.valideSyncService)
         {
            CheckPorteeServiceOuFacade(in_Args.TypeSyncService, in_Args, this.porteeService);
         }
      }

      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création pour le type Service.
      /// </summary>
      protected override void DoSOAValidate_TypeService(object in_ContextService,
         IArgsValidator in_Args)
      {
         CheckPorteeService(in_ContextService, in_Args);
      }

      /// <summary>
      /// Vérifie si la façade est correctement définie.
      /// </summary>
      /// <param name="in_ContextService">Contexte d'exécution courant.</param>
      /// <param name="in_Args">Argument de validation courant.</param>
      protected override void DoSOAValidate_TypeFacade(object in_ContextService,
         IArgsValidator in_Args)
      {
         // Order is visibility, then methods, events and properties. The first failure stops
         // validation.
         CheckPorteeServiceOuFacade(in_Args.TypeFacade, in_Args, this.porteeFacadeService);

         CheckAutoriseMethodes(in_ContextService, in_Args);

         CheckAutoriseEvents(in_ContextService, in_Args);

         CheckAutoriseProperties(in_ContextService, in_Args);
      }
      
      /// <summary>
      /// Vérifie le respect du pattern SOA en cours de création pour le contexte.
      /// </summary>
      protected override void DoSOAValidate_ContexteService(object in_ContextService,
         IArgsValidator in_Args)
      {
         // The interface name is checked before isolation, so a missing name is reported first.
         CheckInterfaceFullName(in_ContextService, in_Args);

         CheckIsolationServiceEtFacade(in_ContextService, in_Args);
      }
   }
}
