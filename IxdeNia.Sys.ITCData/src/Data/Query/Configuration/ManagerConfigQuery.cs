using System;
using System.Threading;
using System.Collections;
using System.Security.Permissions;
using System.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils;

//
// Principe du Manager de Configuration. (Tiré du PROJECT_MODELS_DESIGN)
// On a besoin d'une configuration de précision pour les Drivers ITCData.Data and ITCData.Batch, (le core ne se sert pas du manager ni les webservices).
// Le but est donc de créer un système de configuration de connecteurs souple et flexible.
// Les règles définies :
//		Le "MANAGER" est défini, on peut avoir plusieurs connecteurs associé à ce même manager où défini par défaut (par le concepteur) un connecteur par défaut (DEFAUT).
//		Le "CONNECTEUR" dans le lien entre un Driver et un type d'objet. (son attribut [ConfigQuery]) car les objets peuvent implémenter  plusieurs Drivers.
// Remarque : "Les attributs n'ont pas accès au service DataAccess car le Driver ou Connecteur n'est pas en place au moment où il est nécessaire de s'en servir" principal "cercle" vicieux à résoudre!.
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	/// <summary>
	/// Resolves, for each business object type, which manager's attribute provides its connection
	/// configuration.
	/// </summary>
	public static class ManagerConfigQuery
	{
		#region Variables statiques.
		private static Hashtable managers;
		private static Hashtable connecteurs;
		private static IITCEnvironnementConfQuery environnementConfQuery;
		private static readonly IITCFactoryManagerDriver factoryManagerDriver;
		private static InfosAttributManagerConfig defautConnecteurConfQuery;
		private static object staticObjectShync;
		#endregion Variables statiques.
		
		#region Les initialisations.

		/// <summary>
		/// Initialisation statique.
		/// </summary>
		static ManagerConfigQuery()
		{
			// Reads configuration on first access; any failure here makes the whole type unusable
			// for the life of the process.
			ManagerConfigQuery.environnementConfQuery = ManagerConfigQuery.Initialization();
			ManagerConfigQuery.factoryManagerDriver = new _FactoryManagerDriver();
		}
		
		/// <summary>
		/// Initialisation à partir de la section du fichier de configuration.
		/// </summary>
		private static IITCEnvironnementConfQuery Initialization()
		{
			IITCEnvironnementConfQuery environnementConfQuery = ControlerRegisterClass.ConfigManager.GetApplicationSection
			(
				ITCEnvironnementConfQuery.cst_EnvironnementConfQuery
			) as IITCEnvironnementConfQuery;
			
			// Vérification de l'intégrité du fichier de configuration.
			if (environnementConfQuery == null)
			{
				// With no section, the dictionaries stay null and every type uses
				// FileConfigQueryAttribute under "DEFAULT".
				ManagerConfigQuery.defautConnecteurConfQuery = new InfosAttributManagerConfig("DEFAULT",typeof (FileConfigQueryAttribute));
			}
			else
			{
				// Initialisation avec les informations de la section.
				ManagerConfigQuery.managers = Hashtable.Synchronized ( new Hashtable(5,0.5f) ) ;
				// The caches are only created when the section exists; IsMultiManager guards all
				// access to them.
				ManagerConfigQuery.connecteurs = Hashtable.Synchronized ( new Hashtable(100,1.0f) ) ;
				ManagerConfigQuery.defautConnecteurConfQuery = new InfosAttributManagerConfig(environnementConfQuery.DefautManager);
			}
			
			return environnementConfQuery;
		}		
		#endregion Les initialisations.
		

		#region Extended Properties
		public static IITCFactoryManagerDriver FactoryManagerDriver
		{
			get
			{
				return ManagerConfigQuery.factoryManagerDriver;
			}
		}
		
		internal static InfosAttributManagerConfig DefautConnecteurConfQuery
		{
			get
			{
				return ManagerConfigQuery.defautConnecteurConfQuery;
			}
		}			
		#endregion Extended Properties

		#region Properties

		#region StaticObjectShync
		/// <summary>
		/// Lazily creates the lock object; CompareExchange keeps one instance when threads race.
		/// </summary>
		private static object StaticObjectShync 
		{
			get 
			{
				if ( staticObjectShync == null)
				{
					Interlocked.CompareExchange (ref staticObjectShync,new object(),null) ;
				}
				return staticObjectShync;
			}
		}
		#endregion StaticObjectShync
		
		#region IsMultiManager

		/// <summary>
		/// On est en multimanager si la section ManagerConfigQuery est définie ET si cette section possède des définitions de managers
		/// </summary>
		private static bool IsMultiManager
		{
			get
			{
				// Without any named managers the caches are skipped and the default connector is
				// returned.
				return (environnementConfQuery != null) && CollectionUtils.IsElementListe (environnementConfQuery.ManagerConfQuery);
			}
		}
		#endregion IsMultiManager
		#endregion Properties

		#region Méthodes Privées

		#region Trouve les informations ManagerQuery
		private static IITCInfosManagerConfigQuery FindInfosManagerConfigQuery (IITCInfosConnecteurManagerQuery in_InfosConnecteurManagerQuery)
		{
			return ManagerConfigQuery.environnementConfQuery.ManagerConfQuery.GetElementByKey (in_InfosConnecteurManagerQuery.NameManager);
		}
		#endregion

		#region Trouve les informations ConnecteurQuery
		private static IITCInfosConnecteurManagerQuery FindInfosConnecteurManagerQuery (Type in_Type)
		{
			return ManagerConfigQuery.environnementConfQuery.ConnecteurManagerQuery.GetElementByKey (in_Type.FullName);
		}		
		#endregion
		
		#region IsDefautManager
		private static bool IsDefautManager (IITCInfosConnecteurManagerQuery in_InfosConnecteur)
		{
			// A class with no link uses the default, as does a link whose NameManager equals the
			// default manager's Name.
			return (in_InfosConnecteur == null) || (in_InfosConnecteur.NameManager == ManagerConfigQuery.DefautConnecteurConfQuery.NameAttribute);
		}
		#endregion IsDefautManager

		#region Recupère le connecteur associé à un type.
		private static InfosAttributManagerConfig FindConnecteur(Type in_Type)
		{
			return ManagerConfigQuery.connecteurs [ in_Type ] as InfosAttributManagerConfig ;
		}
		#endregion Recupère le connecteur associé à un type.
		
		#region AddConnecteur
		private static void AddConnecteur (Type in_Type,InfosAttributManagerConfig in_Connecteur)
		{
			// Assigning through the indexer overwrites a key already present, so two threads
			// resolving the same new type store the same result.
			ManagerConfigQuery.connecteurs [ in_Type ] = in_Connecteur ;
		}
		#endregion

		#region Ajoute un defautConnecteur
		private static InfosAttributManagerConfig AddDefautConnecteur (Type in_Type)
		{
			ManagerConfigQuery.AddConnecteur (in_Type,ManagerConfigQuery.DefautConnecteurConfQuery);
			return ManagerConfigQuery.DefautConnecteurConfQuery;
		}
		#endregion AddDefautConnecteur
		
		#region Get_InfosAttributManagerConfig
		private static InfosAttributManagerConfig Get_InfosAttributManagerConfig (IITCInfosManagerConfigQuery in_InfosManagerQuery)
		{	
			// Shared per manager name, so types linked to the same manager reuse one instance.
			lock (StaticObjectShync)
			{
				InfosAttributManagerConfig connecteur =  managers [  in_InfosManagerQuery.Name ] as InfosAttributManagerConfig ;
				if (connecteur == null)
				{
					connecteur = new InfosAttributManagerConfig (in_InfosManagerQuery);
					managers.Add ( in_InfosManagerQuery.Name , connecteur );
				}
				
				return connecteur;
			}
		}
		#endregion Get_InfosAttributManagerConfig

		#region GetConnecteur
		/// <summary>
		/// Order: cache, then configuration link, then default or named manager; each result is
		/// cached by Type.
		/// </summary>
		private static InfosAttributManagerConfig GetConnecteur (Type in_Type)
		{
			InfosAttributManagerConfig connecteur = DefautConnecteurConfQuery;
			if ( IsMultiManager )
			{				
				connecteur = FindConnecteur (in_Type);
				if (connecteur == null)
				{
					// Récupères les infosconnecteur à partir de la section de configuration.
					IITCInfosConnecteurManagerQuery infosConnecteur = FindInfosConnecteurManagerQuery (in_Type);
					
					if ( IsDefautManager(infosConnecteur) )
					{
						connecteur = AddDefautConnecteur (in_Type) ;
					}
					else
					{
						IITCInfosManagerConfigQuery infosManager = FindInfosManagerConfigQuery (infosConnecteur);
						if (infosManager != null)
						{
							connecteur = Get_InfosAttributManagerConfig (infosManager);
							AddConnecteur (in_Type,connecteur);
						}
						else
						{
							// A link naming a manager absent from ManagerConfQuery is a
							// configuration error.
							throw new Exception ("Le manager "+infosConnecteur.NameManager+" n'a pas été trouvé pour la classe "+in_Type.FullName);
						}
					}
				}
			}
			
			return connecteur;
		}
		#endregion GetConnecteur
		#endregion Méthodes privées
		
		#region Méthode Interne.
		/// <summary>
		/// Entry point: picks the connector for the type, reads its attribute from the class, and
		/// builds the configuration.
		/// </summary>
		internal static IITCProviderConfiguration InfosDriverAttribute (object context,Type type)
		{
			// Récupère le lien entre type et la configuration manager.
			IConfigurationQueryAttribute configQueryAttribute = ManagerConfigQuery.GetConnecteur (type).GetConfigQueryAttribute (type);
			
			
			// Récupère la configuration.
			if (configQueryAttribute == null)
			{
				// The class must carry the attribute type chosen by its manager.
				throw new ConfigurationQueryNullAttributeException ("Aucun manager est spécifier pour l'instance suivante "+type.FullName);
			}
			try
			{
				return configQueryAttribute.NewConfiguration(context,type);
			}
			catch (Exception e)
			{
				// Any failure during creation is wrapped, with the original kept as the inner
				// exception.
				throw new ConfigurationQueryAttributeException("Erreur dans NewConfiguration!",e);
			}
		}
		#endregion
	}
}
