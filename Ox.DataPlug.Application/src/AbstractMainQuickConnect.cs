using System.Windows.Forms;

using Ox.DataPlug.Application.Resources;
using Ox.WinApplicationServices.Resources;

using IxdeNia;
using Ox.ProxyApplicationServices;
using Ox.QuickConnect;

namespace Ox.DataPlug.Application
{
    public partial class QuickConnectController
    {
        /// <summary>
        /// <para>Liste des QuickConnect comptables supportés par Ox.DataPlug.</para>
        /// <para>Prérequis pour intégrer un nouveau QuickConnect</para>
        /// <list type="number">
        /// <item>Le QuickConnect doit dériver de la classe AbstractMainQuickConnect.</item>
        /// <item>Il doit utiliser le modèle singleton.</item>
        /// <item>Il doit redéfinir la méthode ActionTrigerred pour éviter que des actions du DataPlug se déclenchent dans le connecteur.</item>
        /// </list>
        /// </summary>
        public class AbstractMainQuickConnect : AbstractQuickConnectWinForm
        {
            //Code à ajouter pour ajouter un nouveau connecteur
            #region CONSTANTES POUR LES CONNECTEURS

            /// <summary>
            /// Constante utilisée pour tester s'il y a une configuration CREOS
            /// </summary>
            public const string CREOS_COMPTA1 = "Creos";

            /// <summary>
            /// Constante pour connecteur BOB50
            /// </summary>
            public const string BOL50_COMPTA1 = "Sage.FR.BOL50";

            /// <summary>
            /// Constante pour connecteur CIEL premier pas
            /// </summary>
            public const string PremierPAS_COMPTA1 = "CIELPremierPAS";

            /// <summary>
            /// Constante pour connecteur CIEL meilleur pas
            /// </summary>
            public const string MeilleurPAS_COMPTA1 = "CIELMeilleurPAS";

            /// <summary>
            /// Constante pour connecteur CIEL gestion commerciale entreprise
            /// </summary>
            public const string GestionCommercialeEntreprise_COMPTA1 = "CIELGestionCommerciale";

            /// <summary>
            /// Constante pour connecteur CIEL compta evolution
            /// </summary>
            public const string ComptaEvolution_COMPTA1 = "CIELComptaEvolution";

            /// <summary>
            /// Constante pour connecteur CIEL facture et réglements
            /// </summary>
            public const string FactureReglements_COMPTA1 = "CIELFactureReglements";

            /// <summary>
            /// Constante pour connecteur BOB100
            /// </summary>
            public const string BOL100_COMPTA1 = "Sage.FR.BOL100";
            
            /// <summary>
            /// Constante pour le connecteur Babel
            /// </summary>
            public const string BABEL_COMPTA1 = "SageFRBabel";

            /// <summary>
            /// Constante pour le connecteur Boutique Office
            /// </summary>
            public const string BOUTIQUEOFFICE_COMPTA1 = "SageFRBoutiqueOffice";

            /// <summary>
            /// Constante pour connecteur SUNERP
            /// </summary>
            public const string SUNERP_COMPTA1 = "Sunerp";

            /// <summary>
            /// Constante pour connecteur sage Muranoe
            /// </summary>
            public const string MURANO_COMPTA1 = "SageMurano";
            
            /// <summary>
            /// Constante pour connecteur sage FacturaPlus
            /// </summary>
            public const string FACTURAPLUS_COMPTA1 = "Sage.ES.FacturaPlus";

            /// <summary>
            /// Constante pour connecteur CEGID
            /// </summary>
            public const string CEGID_COMPTA1 = "CEGID";

            /// <summary>
            /// Constante pour connecteur CEGID ODC
            /// </summary>
            public const string CEGIDODC_COMPTA1 = "CEGIDODC";
            
            /// <summary>
            /// Constante pour connecteur DANEA
            /// </summary>
            public const string DANEA_COMPTA1 = "Danea";

            /// <summary>
            /// Constante pour connecteur Open Script
            /// </summary>
            public const string OPENSCRIPT_COMPTA1 = "OpenScript";

            /// <summary>
            /// Constante pour connecteur Open Script + XML
            /// </summary>
            public const string OPENSCRIPT_COMPTA2 = "XMLOpenScript";

            #endregion

            //Listing à mettre à jour pour ajouter un nouveau connecteur.
            #region LISTING DES QUESTIONS PAR CONNECTEUR

            /// <summary>
            /// Liste des questions créer par connecteurs
            /// </summary>
            public QuickConnectListQuestionByNameEntity AllListQuestionsEntity
            {
                // Each of these getters casts a base-class field with "as", so it returns null
                // instead of throwing when the field is unset or holds another entity type;
                // callers must test for null.
                get { return allQuickConnectListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions communes a tout les connecteurs.
            /// </summary>
            public QuickConnectListQuestionByNameEntity MainConnectorListQuestionsEntity
            {
                // Same cast rule as above: null when the base field is not a
                // QuickConnectListQuestionByNameEntity.
                get { return quickConnectListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions creos
            /// </summary>
            public QuickConnectListQuestionByNameEntity CreosListQuestionsEntity
            {
                // Reads the base field for the Creos questions; null if that field is absent or of
                // another type.
                get { return SageOCreosListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Questions spécifiques à l'export excel
            /// </summary>
            public QuickConnectListQuestionByNameEntity ExportTaskListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return exportTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions communes aux imports
            /// </summary>
            public QuickConnectListQuestionByNameEntity ImportTaskListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return importTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions communes aux imports
            /// </summary>
            public QuickConnectListQuestionByNameEntity InitializeProductListQuestionsEntity
            {
                // Returns the product initialisation questions, despite the summary it shares with
                // the import list above.
                get { return initializeProductListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions spécifiques à l'import produits excel
            /// </summary>
            public QuickConnectListQuestionByNameEntity ExcelImportProductTaskListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return excelImportProductTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions spécifiques à l'importation des utilisateurs excel
            /// </summary>
            public QuickConnectListQuestionByNameEntity ExcelImportUserTaskListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return excelImportUserTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }


            /// <summary>
            /// Liste des question communes aux tâches intégration.
            /// </summary>
            public QuickConnectListQuestionByNameEntity IntegrationTaskListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return integrationTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des question communes aux tâches intégration.
            /// </summary>
            public QuickConnectListQuestionByNameEntity ImportProductTaskListQuestionsEntity
            {
                // Returns the product import questions, although its summary repeats the
                // integration task wording.
                get { return importProductTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des question communes aux tâches d'exports
            /// </summary>
            public QuickConnectListQuestionByNameEntity ExportOrderTaskListQuestionsEntity
            {
                // Returns the order export questions; null on a failed cast.
                get { return exportOrderTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des question communes aux tâches d'exports commandes
            /// </summary>
            public QuickConnectListQuestionByNameEntity UploadSalesOrderTaskListQuestionsEntity
            {
                // Returns the sales order upload questions; null on a failed cast.
                get { return uploadSalesOrderTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions communes aux tâches de synchronisation
            /// </summary>
            public QuickConnectListQuestionByNameEntity SyncUsersTaskListQuestionsEntity
            {
                // Returns the user synchronisation list. For the BOL connectors the matching
                // action is hidden by ActionTrigerred, so these questions are not reached through
                // that action.
                get { return syncUsersTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des questions communes aux tâches de synchronisation
            /// </summary>
            public QuickConnectListQuestionByNameEntity SyncProductsTaskListQuestionsEntity
            {
                // Returns the product synchronisation list, hidden for BOL connectors in the same
                // way as the user list.
                get { return syncProductsTaskListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des Questions specifiques à EBP
            /// </summary>
            public QuickConnectListQuestionByNameEntity EBPRegistryProductReferenceConfigurationListQuestionEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return eBPRegistryProductReferenceConfigurationListQuestionEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des Questions specifiques à Open Script
            /// </summary>
            public QuickConnectListQuestionByNameEntity OpenScriptConfigurationListQuestionEntity
            {
                // Returns the Open Script list; both Open Script constants are absent from
                // ActionTrigerred, so these connectors keep all actions.
                get { return openScriptConfigurationListQuestionEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des Questions specifiques à l'archive manuelle des documents
            /// </summary>
            public QuickConnectListQuestionByNameEntity ArchivingDocumentsListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return archivingDocumentsListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des Questions specifiques à l'archive manuelle des produits
            /// </summary>
            public QuickConnectListQuestionByNameEntity ArchivingProductsListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return archivingProductsListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            /// <summary>
            /// Liste des Questions specifiques aux images
            /// </summary>
            public QuickConnectListQuestionByNameEntity ImagesListQuestionsEntity
            {
                // Null-returning cast, as for the other question lists.
                get { return imagesListQuestionsEntity as QuickConnectListQuestionByNameEntity; }
            }

            #endregion

            #region CONSTRUCTEUR

            /// <summary>
            /// Constructeur
            /// </summary>
            /// <param name="appRegistryKey">Registre du DataPlug</param>
            /// <param name="connectorName">Nom du connecteur</param>
            public AbstractMainQuickConnect(string appRegistryKey, string connectorName)
                : base(appRegistryKey, connectorName)
            {
            }

            #endregion

            #region Redefinition

            /// <summary>
            /// Methode permettant d'enlever des actions sur le DataPlug selon le connecteur utilisé
            /// </summary>
            /// <param name="anActionName">Le nom de l'action</param>
            /// <returns>Si vrai on peut afficher l'action, si faux non</returns>
            public override bool ActionTrigerred(string anActionName)
            {
                // Only the selected connector decides what is hidden; an action is shown unless
                // its connector case below returns false, and any connector name not listed here
                // falls to the default and keeps every action.
                switch (this.ConnectorSelected)
                {
                    // Both Sage BOL connectors share one rule: product and user synchronisation
                    // are hidden, every other action stays visible. A new connector that must also
                    // hide these two actions has to be added as another case label here, not given
                    // its own copy of the test.
                    case BOL50_COMPTA1:
                    case BOL100_COMPTA1:
                        // The action name is compared with plain string equality, so the names
                        // must match the DataPlug constants exactly, including case.
                        if (anActionName == DataPlugApplicationConstants.SYNC_PRODUCTS_ACTIONNAME || anActionName == DataPlugApplicationConstants.SYNC_USERS_ACTIONNAME)
                            return false;
                        else
                            return true;
                    // Every CIEL connector hides all DataPlug actions, whatever the action name.
                    // Adding a CIEL variant without listing it here would make it fall to the
                    // default and show every action.
                    case PremierPAS_COMPTA1:
                    case MeilleurPAS_COMPTA1:
                    case GestionCommercialeEntreprise_COMPTA1:
                    case ComptaEvolution_COMPTA1:
                    case FactureReglements_COMPTA1:
                        return false;
                    // Unknown or empty connector names, including the constants declared above but
                    // not listed in this switch (Creos, Babel, Sunerp, CEGID, Open Script and the
                    // others), show every action.
                    default:
                        return true;
                }

            }

            #endregion

        }
    }
}
