namespace Ox.OpenScript.Resources {
    /// <summary>
    ///   Classe de ressource fortement typée, destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.OpenScript.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scheduler.
        /// </summary>
        public static string ActionsScheduler {
            get {
                return ResourceManager.GetString("ActionsScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du script d&apos;export des commandes effectuée avec succès.
        /// </summary>
        public static string ActivateExportOrdersScript {
            get {
                return ResourceManager.GetString("ActivateExportOrdersScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du script d&apos;export des devis effectuée avec succès.
        /// </summary>
        public static string ActivateExportQuotationsScript {
            get {
                return ResourceManager.GetString("ActivateExportQuotationsScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du script d&apos;import des produits effectuée avec succès.
        /// </summary>
        public static string ActivateImportProductsScript {
            get {
                return ResourceManager.GetString("ActivateImportProductsScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du script d&apos;import des utilisateurs effectuée avec succès.
        /// </summary>
        public static string ActivateImportUsersScript {
            get {
                return ResourceManager.GetString("ActivateImportUsersScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du script de mise à jour des états de progression des commandes effectuée avec succès.
        /// </summary>
        public static string ActivateUpdateOrderProgressStatesScript {
            get {
                return ResourceManager.GetString("ActivateUpdateOrderProgressStatesScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Changing Scheduler Task.
        /// </summary>
        public static string ActiveSchedulerTaskChanged {
            get {
                return ResourceManager.GetString("ActiveSchedulerTaskChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application Actif.
        /// </summary>
        public static string ApplicationIsActif_Caption {
            get {
                return ResourceManager.GetString("ApplicationIsActif_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous supprimer les scripts sélectionnées?.
        /// </summary>
        public static string DeleteScriptQuestion {
            get {
                return ResourceManager.GetString("DeleteScriptQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement des commandes..
        /// </summary>
        public static string DownLoadOrdersTaskClient {
            get {
                return ResourceManager.GetString("DownLoadOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement des devis.
        /// </summary>
        public static string DownLoadQuotationsTaskClient {
            get {
                return ResourceManager.GetString("DownLoadQuotationsTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à End Date cannot be prior to Start Date.
        /// </summary>
        public static string EndDatePriorStartDate {
            get {
                return ResourceManager.GetString("EndDatePriorStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur : {0}.
        /// </summary>
        public static string ErrorMsg {
            get {
                return ResourceManager.GetString("ErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème(s) lors de l&apos;affacement du script.
        /// </summary>
        public static string ErrorScriptDelete {
            get {
                return ResourceManager.GetString("ErrorScriptDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur pendant l&apos;installation du script..
        /// </summary>
        public static string ErrorScriptInstallation {
            get {
                return ResourceManager.GetString("ErrorScriptInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des commande au fichier Excel.
        /// </summary>
        public static string Excel {
            get {
                return ResourceManager.GetString("Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export au fichier Excel pour Sage Factura+ effectué avec succès.
        /// </summary>
        public static string ExcelSageFacturaPlusScheduled {
            get {
                return ResourceManager.GetString("ExcelSageFacturaPlusScheduled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export au fichier Excel pour Sage One effectué avec succès.
        /// </summary>
        public static string ExcelSageOneScheduled {
            get {
                return ResourceManager.GetString("ExcelSageOneScheduled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export au fichier Excel effectué avec succès.
        /// </summary>
        public static string ExcelScheduled {
            get {
                return ResourceManager.GetString("ExcelScheduled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Procédure d&apos;export des commandes exécutée.
        /// </summary>
        public static string ExecuteExportOrdersProcedure {
            get {
                return ResourceManager.GetString("ExecuteExportOrdersProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Procédure d&apos;export des devis exécutée.
        /// </summary>
        public static string ExecuteExportQuotationsProcedure {
            get {
                return ResourceManager.GetString("ExecuteExportQuotationsProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Procédure d&apos;import des produits exécutée.
        /// </summary>
        public static string ExecuteImportProductsProcedure {
            get {
                return ResourceManager.GetString("ExecuteImportProductsProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Procédure d&apos;import des utilisateurs exécutée.
        /// </summary>
        public static string ExecuteImportUsersProcedure {
            get {
                return ResourceManager.GetString("ExecuteImportUsersProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Procédure de mise à jour des états de progression des commandes exécutée.
        /// </summary>
        public static string ExecuteUpdateOrderProgressStatesProcedure {
            get {
                return ResourceManager.GetString("ExecuteUpdateOrderProgressStatesProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des commandes.
        /// </summary>
        public static string ExportOrdersTaskClient {
            get {
                return ResourceManager.GetString("ExportOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export de commandes.
        /// </summary>
        public static string ExportOrdersWizard {
            get {
                return ResourceManager.GetString("ExportOrdersWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des devis.
        /// </summary>
        public static string ExportQuotationsTaskClient {
            get {
                return ResourceManager.GetString("ExportQuotationsTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des devis.
        /// </summary>
        public static string ExportQuotationsWizard {
            get {
                return ResourceManager.GetString("ExportQuotationsWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres généraux.
        /// </summary>
        public static string GeneralSettings {
            get {
                return ResourceManager.GetString("GeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des produits.
        /// </summary>
        public static string ImportProductTaskClient {
            get {
                return ResourceManager.GetString("ImportProductTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des produits.
        /// </summary>
        public static string ImportProductWizard {
            get {
                return ResourceManager.GetString("ImportProductWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des utilisateurs.
        /// </summary>
        public static string ImportUserTaskClient {
            get {
                return ResourceManager.GetString("ImportUserTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des utilisateurs.
        /// </summary>
        public static string ImportUserWizard {
            get {
                return ResourceManager.GetString("ImportUserWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Installation du script terminée. Voullez vous l&apos;executer précédement ?.
        /// </summary>
        public static string InstallationScriptCompleted {
            get {
                return ResourceManager.GetString("InstallationScriptCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun script Installé.
        /// </summary>
        public static string NoScriptInstalled {
            get {
                return ResourceManager.GetString("NoScriptInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OpenScript.
        /// </summary>
        public static string OpenScript {
            get {
                return ResourceManager.GetString("OpenScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La configuration du script &quot;Mise  jour des tats de progression des commandes&quot; n&apos;est pas renseigne.
        ///NB : soit le script expirra bientt ou les paramtres seront effacs.
        ///Veuillez saisir les chmins des fichiers sources et cible dans les paramtres du scenario..
        /// </summary>
        public static string OrderProgressStatesScriptSettingsNotPresent {
            get {
                return ResourceManager.GetString("OrderProgressStatesScriptSettingsNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La configuration du script &quot;Export Orders&quot; n&apos;est pas renseigne.
        ///NB : soit le script expirra bientt ou les paramtres seront effacs.
        ///Veuillez saisir les chmins des fichiers sources et cible dans les paramtres du scenario..
        /// </summary>
        public static string OrderScriptSettingsNotPresent {
            get {
                return ResourceManager.GetString("OrderScriptSettingsNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La configuration du script &quot;Import Products&quot; n&apos;est pas renseigne.
        ///NB : soit le script expirra bientt ou les paramtres seront effacs.
        ///Veuillez saisir les chmins des fichiers sources et cible dans les paramtres du scenario..
        /// </summary>
        public static string ProductScriptSettingsNotPresent {
            get {
                return ResourceManager.GetString("ProductScriptSettingsNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La configuration du script &quot;Export Quotations&quot; n&apos;est pas renseigne.
        ///NB : soit le script expirra bientt ou les paramtres seront effacs.
        ///Veuillez saisir les chmins des fichiers sources et cible dans les paramtres du scenario..
        /// </summary>
        public static string QuotationScriptSettingsNotPresent {
            get {
                return ResourceManager.GetString("QuotationScriptSettingsNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redémarrer le Scheduler.
        /// </summary>
        public static string RestartScheduler {
            get {
                return ResourceManager.GetString("RestartScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Running Customizing Scheduler Card.
        /// </summary>
        public static string SchedulerProcessForm {
            get {
                return ResourceManager.GetString("SchedulerProcessForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Customizing Scheduler History Card.
        /// </summary>
        public static string SchedulerTaskHistoryForm {
            get {
                return ResourceManager.GetString("SchedulerTaskHistoryForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Script déjà existant.
        /// </summary>
        public static string ScriptAlreadyExisting {
            get {
                return ResourceManager.GetString("ScriptAlreadyExisting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Script supprimé avec succès.
        /// </summary>
        public static string ScriptDeleted {
            get {
                return ResourceManager.GetString("ScriptDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du script {0} effectuée avec succès.
        /// </summary>
        public static string ScriptTaskActivated {
            get {
                return ResourceManager.GetString("ScriptTaskActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stopper le Scheduler.
        /// </summary>
        public static string StopScheduler {
            get {
                return ResourceManager.GetString("StopScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tache annulée.
        /// </summary>
        public static string TaskCanceled {
            get {
                return ResourceManager.GetString("TaskCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec de suppression du dossier temporaire ({0}).
        /// </summary>
        public static string TemporaryFolderNotDeleted {
            get {
                return ResourceManager.GetString("TemporaryFolderNotDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scheduler inactif.
        /// </summary>
        public static string UnactivceTaskScheduler {
            get {
                return ResourceManager.GetString("UnactivceTaskScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des états de progression des commandes.
        /// </summary>
        public static string UpdateOrderProgressStateTaskClient {
            get {
                return ResourceManager.GetString("UpdateOrderProgressStateTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des états de progression des commandes.
        /// </summary>
        public static string UpdateOrderProgressStateWizard {
            get {
                return ResourceManager.GetString("UpdateOrderProgressStateWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fabrication des règles de remise.
        /// </summary>
        public static string UploadDiscountRulesTaskClient {
            get {
                return ResourceManager.GetString("UploadDiscountRulesTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fabrication des images.
        /// </summary>
        public static string UploadingImagesTaskClient {
            get {
                return ResourceManager.GetString("UploadingImagesTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fabrication des produits.
        /// </summary>
        public static string UploadingProductsTaskClient {
            get {
                return ResourceManager.GetString("UploadingProductsTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fabrication des utilisateurs.
        /// </summary>
        public static string UploadingUsersTaskClient {
            get {
                return ResourceManager.GetString("UploadingUsersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des états de progression de la commande.
        /// </summary>
        public static string UploadOrderProgressStateLogTaskClient {
            get {
                return ResourceManager.GetString("UploadOrderProgressStateLogTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La configuration du script &quot;Import Users&quot; n&apos;est pas renseigne.
        ///NB : soit le script expirra bientt ou les paramtres seront effacs.
        ///Veuillez saisir les chmins des fichiers sources et cible dans les paramtres du scenario..
        /// </summary>
        public static string UserScriptSettingsNotPresent {
            get {
                return ResourceManager.GetString("UserScriptSettingsNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il y a d&apos;autres scripts qui sont en train de s&apos;installer..
        /// </summary>
        public static string WarningScriptInstallation {
            get {
                return ResourceManager.GetString("WarningScriptInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier de configuration XML n&apos;est pas conforme. \n\rLe format correct est : {CODE CLIENT}_{APP ID}.XML..
        /// </summary>
        public static string XMLConfigurationFileNotCorrectFormat {
            get {
                return ResourceManager.GetString("XMLConfigurationFileNotCorrectFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier de configuration XML ne doit avoir qu&apos;un seul numéro..
        /// </summary>
        public static string XMLConfigurationMoreThenOneNumber {
            get {
                return ResourceManager.GetString("XMLConfigurationMoreThenOneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier de configuration XML n&apos;existe pas.
        /// </summary>
        public static string XMLConfigurationNotExist {
            get {
                return ResourceManager.GetString("XMLConfigurationNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le ZIP des images est vide.
        /// </summary>
        public static string ZipFolderIsEmpty {
            get {
                return ResourceManager.GetString("ZipFolderIsEmpty", resourceCulture);
            }
        }
    }
}
