namespace Ox.DataPlug.Application.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.DataPlug.Application.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes les
        ///   recherches de ressource à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à À propos de {0}.
        /// </summary>
        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à AccessType.
        /// </summary>
        internal static string AccessType {
            get {
                return ResourceManager.GetString("AccessType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actinic.
        /// </summary>
        internal static string Actinic {
            get {
                return ResourceManager.GetString("Actinic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter.
        /// </summary>
        internal static string ActionExport {
            get {
                return ResourceManager.GetString("ActionExport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importer.
        /// </summary>
        internal static string ActionImport {
            get {
                return ResourceManager.GetString("ActionImport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images additionnelles.
        /// </summary>
        internal static string AdditionalImages {
            get {
                return ResourceManager.GetString("AdditionalImages", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre de colonnes images additionelles doit être inférieure ou égale à {0}.
        /// </summary>
        internal static string AdditionalImagesLimit {
            get {
                return ResourceManager.GetString("AdditionalImagesLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La mise à jour recommence du début. Abandonner toutes les règles de remises qui avaient été envoyées ?.
        /// </summary>
        internal static string AllDiscountRulesToUpload {
            get {
                return ResourceManager.GetString("AllDiscountRulesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous droits réservés.
        /// </summary>
        internal static string AllRightsReserved {
            get {
                return ResourceManager.GetString("AllRightsReserved", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse des fichiers du répertoire .
        /// </summary>
        internal static string AnalyzingDirFiles {
            get {
                return ResourceManager.GetString("AnalyzingDirFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} est en cours.
        /// </summary>
        internal static string ApplicationIsActif_Caption {
            get {
                return ResourceManager.GetString("ApplicationIsActif_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} est en cours d&apos;exécution, elle doit être stoppée pour pouvoir continuer cette opération. Souhaitez-vous l&apos;arrêter ?.
        /// </summary>
        internal static string ApplicationIsActif_Message {
            get {
                return ResourceManager.GetString("ApplicationIsActif_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redémarrer l&apos;application.
        /// </summary>
        internal static string ApplicationRestart {
            get {
                return ResourceManager.GetString("ApplicationRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redémarrage après la fermeture de cette fenêtre ? (Sinon l&apos;application sera fermée).
        /// </summary>
        internal static string ApplicationRestartOrQuit {
            get {
                return ResourceManager.GetString("ApplicationRestartOrQuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer l&apos;application.
        /// </summary>
        internal static string ApplicationTerminated {
            get {
                return ResourceManager.GetString("ApplicationTerminated", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;application est déjà en cours d&apos;execution... Tous les process en cours seront stoppés !.
        /// </summary>
        internal static string AppRunning {
            get {
                return ResourceManager.GetString("AppRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins un répertoire doit être sélectionné.
        /// </summary>
        internal static string AtLeastOneDirectoryMustBeChoosed {
            get {
                return ResourceManager.GetString("AtLeastOneDirectoryMustBeChoosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de l&apos;authentification du compte Valnetia.
        /// </summary>
        internal static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B2B.
        /// </summary>
        internal static string B2B {
            get {
                return ResourceManager.GetString("B2B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B2C.
        /// </summary>
        internal static string B2C {
            get {
                return ResourceManager.GetString("B2C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Backup terminé.
        /// </summary>
        internal static string BackupDone {
            get {
                return ResourceManager.GetString("BackupDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde du fichier.
        /// </summary>
        internal static string BackupFile {
            get {
                return ResourceManager.GetString("BackupFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde en cours...
        /// </summary>
        internal static string BackupInProgress {
            get {
                return ResourceManager.GetString("BackupInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il est conseillé de sauvegarder votre paramétrage avant de le réinitialiser.
        /// </summary>
        internal static string BackupIsNecessary {
            get {
                return ResourceManager.GetString("BackupIsNecessary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : &lt;br&gt;Le répertoire utilisé pour les backup (sauvegardes) correspond au répertoire de donnée lié au paramétrage actuel, le processus de bcackup risque de ralentir le système, il est preferable si possible de changer le répertoire de backup .
        /// </summary>
        internal static string BackupWarning {
            get {
                return ResourceManager.GetString("BackupWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas mapper la même donnée sur plusieurs colonnes !.
        /// </summary>
        internal static string CanNotMapTwiceSameColumn {
            get {
                return ResourceManager.GetString("CanNotMapTwiceSameColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : &lt;br&gt; Vous ne pouvez pas vérifier l&apos;historique des commandes en étant connecté en mode démo .
        /// </summary>
        internal static string CantViewOrders {
            get {
                return ResourceManager.GetString("CantViewOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : &lt;br&gt; Vous ne pouvez pas consulter les produits en étant connecté en mode démo .
        /// </summary>
        internal static string CantViewProducts {
            get {
                return ResourceManager.GetString("CantViewProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : &lt;br&gt; Vous ne pouvez pas consulter les devis en étant connecté en mode démo .
        /// </summary>
        internal static string CantViewQuotations {
            get {
                return ResourceManager.GetString("CantViewQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : &lt;br&gt; Vous ne pouvez pas consulter les utilisateurs en étant connecté en mode démo .
        /// </summary>
        internal static string CantViewUsers {
            get {
                return ResourceManager.GetString("CantViewUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau 1.
        /// </summary>
        internal static string Category1 {
            get {
                return ResourceManager.GetString("Category1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau 2.
        /// </summary>
        internal static string Category2 {
            get {
                return ResourceManager.GetString("Category2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau 3.
        /// </summary>
        internal static string Category3 {
            get {
                return ResourceManager.GetString("Category3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de modifier ce paramètre, ce répertoire est déjà utilisé.
        /// </summary>
        internal static string ChangeFolderDataWarning {
            get {
                return ResourceManager.GetString("ChangeFolderDataWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification de la base de donnée terminée.
        /// </summary>
        internal static string CheckDatabaseFinished {
            get {
                return ResourceManager.GetString("CheckDatabaseFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin spécifié de la base de donnée n&apos;existe pas.
        /// </summary>
        internal static string CheckDataBaseFolderPath {
            get {
                return ResourceManager.GetString("CheckDataBaseFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin spécifié n&apos;existe pas.
        /// </summary>
        internal static string CheckFolderPath {
            get {
                return ResourceManager.GetString("CheckFolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin spécifié du dossier de référence est invalide.
        /// </summary>
        internal static string CheckFolderRefPath {
            get {
                return ResourceManager.GetString("CheckFolderRefPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifier la mise à jour disponible..
        /// </summary>
        internal static string CheckUpdate {
            get {
                return ResourceManager.GetString("CheckUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez l&apos;endroit où vous souhaitez sauvegarder la base de données ou bien choisissez en cliquant sur le bouton &quot;Parcourir&quot;..
        /// </summary>
        internal static string ChooseDestinationToBackup {
            get {
                return ResourceManager.GetString("ChooseDestinationToBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez l&apos;endroit où se trouve le fichier que vous souhaitez Restaurer..
        /// </summary>
        internal static string ChooseLocationFileToRestore {
            get {
                return ResourceManager.GetString("ChooseLocationFileToRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez pour démarre la mise à jour..
        /// </summary>
        internal static string ClickToStartUpload {
            get {
                return ResourceManager.GetString("ClickToStartUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer Sage Numérique.
        /// </summary>
        internal static string ConfigODCCegid {
            get {
                return ResourceManager.GetString("ConfigODCCegid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer Open Script.
        /// </summary>
        internal static string ConfigOpenScript {
            get {
                return ResourceManager.GetString("ConfigOpenScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer le Sage Facturaplus.
        /// </summary>
        internal static string ConfigSageFacturaPlus {
            get {
                return ResourceManager.GetString("ConfigSageFacturaPlus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer.
        /// </summary>
        internal static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer OPEN Script.
        /// </summary>
        internal static string ConfigureOpenScript {
            get {
                return ResourceManager.GetString("ConfigureOpenScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous supprimer toutes les {0} images selectionnées ?.
        /// </summary>
        internal static string ConfirmDeleteImage {
            get {
                return ResourceManager.GetString("ConfirmDeleteImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous supprimer tous les {0} produits selectionnés ?.
        /// </summary>
        internal static string ConfirmDeleteProduct {
            get {
                return ResourceManager.GetString("ConfirmDeleteProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous supprimer tous les {0} devis selectionnés ?.
        /// </summary>
        internal static string ConfirmDeleteQuotation {
            get {
                return ResourceManager.GetString("ConfirmDeleteQuotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous supprimer toutes les {0} commandes selectionnées ?.
        /// </summary>
        internal static string ConfirmDeleteSalesOrder {
            get {
                return ResourceManager.GetString("ConfirmDeleteSalesOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La sauvegarde de la configuration sera supprimée, continuer ?.
        /// </summary>
        internal static string ConfirmDeleteSite {
            get {
                return ResourceManager.GetString("ConfirmDeleteSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez vous supprimer toutes les {0} utilisateurs selectionnés ?.
        /// </summary>
        internal static string ConfirmDeleteUser {
            get {
                return ResourceManager.GetString("ConfirmDeleteUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de Connexion.
        /// </summary>
        internal static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion à la base de données.
        /// </summary>
        internal static string ConnectionSQL2012 {
            get {
                return ResourceManager.GetString("ConnectionSQL2012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion SQL Server 2019.
        /// </summary>
        internal static string ConnectionSQL2019 {
            get {
                return ResourceManager.GetString("ConnectionSQL2019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tester la connexion.
        /// </summary>
        internal static string ConnectionTest {
            get {
                return ResourceManager.GetString("ConnectionTest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Système de référencement.
        /// </summary>
        internal static string ConnectorFilter_DataPlugProductEntity {
            get {
                return ResourceManager.GetString("ConnectorFilter_DataPlugProductEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selectionnez un connecteur dans la liste pour continuer.
        /// </summary>
        internal static string ConnectorsListSelectionDescription {
            get {
                return ResourceManager.GetString("ConnectorsListSelectionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner un connecteur.
        /// </summary>
        internal static string ConnectorsListSelectionTitle {
            get {
                return ResourceManager.GetString("ConnectorsListSelectionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt; &lt;br&gt; Merci de contacter le support et de joindre le fichier de log à votre email.
        /// </summary>
        internal static string ContactSupport {
            get {
                return ResourceManager.GetString("ContactSupport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur Voulez-vous contacter le support ?.
        /// </summary>
        internal static string ContactSupportWithoutLog {
            get {
                return ResourceManager.GetString("ContactSupportWithoutLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contient.
        /// </summary>
        internal static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} n&apos;a pas pu être ouvert avec {0}.&lt;br&gt; &lt;br&gt;
        ///Le contenu sera affiché dans un navigateur web..
        /// </summary>
        internal static string ContextUrl_UnknowContext {
            get {
                return ResourceManager.GetString("ContextUrl_UnknowContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convertir le SQL CE vers le SQL LocalDB.
        /// </summary>
        internal static string ConvertFromSQLCEtoSQLLocalDB {
            get {
                return ResourceManager.GetString("ConvertFromSQLCEtoSQLLocalDB", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Permet de convertir la base de donnée du SQL CE en SQL LocalDB (qui est plus performant).
        /// </summary>
        internal static string ConvertFromSQLCEtoSQLLocalDBDesc {
            get {
                return ResourceManager.GetString("ConvertFromSQLCEtoSQLLocalDBDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code pays.
        /// </summary>
        internal static string CountryCode {
            get {
                return ResourceManager.GetString("CountryCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code pays.
        /// </summary>
        internal static string CountryCode1 {
            get {
                return ResourceManager.GetString("CountryCode1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom du pays.
        /// </summary>
        internal static string CountryName {
            get {
                return ResourceManager.GetString("CountryName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom du pays.
        /// </summary>
        internal static string CountryName1 {
            get {
                return ResourceManager.GetString("CountryName1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création de la base de données...
        /// </summary>
        internal static string CreatingDatabase {
            get {
                return ResourceManager.GetString("CreatingDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code(s) client(s) à synchroniser.
        /// </summary>
        internal static string CustomerCodesToSynchronize {
            get {
                return ResourceManager.GetString("CustomerCodesToSynchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La mise à jour recommence du début. Abandonner toutes les règles de remises clients qui avaient été envoyées ?.
        /// </summary>
        internal static string CustomerDiscountRulesToUpload {
            get {
                return ResourceManager.GetString("CustomerDiscountRulesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande en DravaTix.
        /// </summary>
        internal static string CustomerOrderInDravaTix {
            get {
                return ResourceManager.GetString("CustomerOrderInDravaTix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Utilisateurs en cours....
        /// </summary>
        internal static string CustomersImportInProgress {
            get {
                return ResourceManager.GetString("CustomersImportInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des Utilisateurs en cours....
        /// </summary>
        internal static string CustomersUploadInProgress {
            get {
                return ResourceManager.GetString("CustomersUploadInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configuration DANEA.
        /// </summary>
        internal static string DaneaConfiguration {
            get {
                return ResourceManager.GetString("DaneaConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exécution de la procédure importation des produits en cours....
        /// </summary>
        internal static string DaneaExcuteImportProductsProcedure {
            get {
                return ResourceManager.GetString("DaneaExcuteImportProductsProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import produits.
        /// </summary>
        internal static string DaneaImportProductTaskClient {
            get {
                return ResourceManager.GetString("DaneaImportProductTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Commandes.
        /// </summary>
        internal static string DaneaInsertOrdersTaskClient {
            get {
                return ResourceManager.GetString("DaneaInsertOrdersTaskClient", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de données créée avec succès.
        /// </summary>
        internal static string DatabaseCreated {
            get {
                return ResourceManager.GetString("DatabaseCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de Base de Donnée.
        /// </summary>
        internal static string DatabaseEngine {
            get {
                return ResourceManager.GetString("DatabaseEngine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de la base de données.
        /// </summary>
        internal static string DatabaseError {
            get {
                return ResourceManager.GetString("DatabaseError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de donnée.
        /// </summary>
        internal static string DatabasePath {
            get {
                return ResourceManager.GetString("DatabasePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image Fiche.
        /// </summary>
        internal static string DataPlugProductEntityMemberEnum_BigImgFileName {
            get {
                return ResourceManager.GetString("DataPlugProductEntityMemberEnum_BigImgFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à None.
        /// </summary>
        internal static string DataPlugProductEntityMemberEnum_None {
            get {
                return ResourceManager.GetString("DataPlugProductEntityMemberEnum_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre version de Ox.DataPlug n&apos;est plus à jour, veuillez contacter votre interlocuteur Valnetia pour avoir les dernieres nouveautés..
        /// </summary>
        internal static string DataPlugUpdateUnauthorized {
            get {
                return ResourceManager.GetString("DataPlugUpdateUnauthorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données à uploader.
        /// </summary>
        internal static string DataToUpload {
            get {
                return ResourceManager.GetString("DataToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Eco taxes supprimées: {0}.
        /// </summary>
        internal static string DeletedAdvancedTaxes {
            get {
                return ResourceManager.GetString("DeletedAdvancedTaxes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits DataPlug supprimés: {0}.
        /// </summary>
        internal static string DeletedDataPlugProducts {
            get {
                return ResourceManager.GetString("DeletedDataPlugProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historiques des tâches supprimés: {0}.
        /// </summary>
        internal static string DeletedHistoriesTasks {
            get {
                return ResourceManager.GetString("DeletedHistoriesTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images supprimées: {0}.
        /// </summary>
        internal static string DeletedImages {
            get {
                return ResourceManager.GetString("DeletedImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits supprimés: {0}.
        /// </summary>
        internal static string DeletedProducts {
            get {
                return ResourceManager.GetString("DeletedProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devis supprimés: {0}.
        /// </summary>
        internal static string DeletedQuotations {
            get {
                return ResourceManager.GetString("DeletedQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes supprimés: {0}.
        /// </summary>
        internal static string DeletedSalesOrders {
            get {
                return ResourceManager.GetString("DeletedSalesOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers de paramétrages supprimés: {0}.
        /// </summary>
        internal static string DeletedSettingFiles {
            get {
                return ResourceManager.GetString("DeletedSettingFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression des produits doublons.
        /// </summary>
        internal static string DeleteDuplicateProducts {
            get {
                return ResourceManager.GetString("DeleteDuplicateProducts", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs supprimés: {0}.
        /// </summary>
        internal static string DeletedUsers {
            get {
                return ResourceManager.GetString("DeletedUsers", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer l&apos;image.
        /// </summary>
        internal static string DeleteImage {
            get {
                return ResourceManager.GetString("DeleteImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les images.
        /// </summary>
        internal static string DeleteImages {
            get {
                return ResourceManager.GetString("DeleteImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression des données obsolètes.
        /// </summary>
        internal static string DeleteObsoleteData {
            get {
                return ResourceManager.GetString("DeleteObsoleteData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le produit.
        /// </summary>
        internal static string DeleteProduct {
            get {
                return ResourceManager.GetString("DeleteProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les produits.
        /// </summary>
        internal static string DeleteProducts {
            get {
                return ResourceManager.GetString("DeleteProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le devis.
        /// </summary>
        internal static string DeleteQuotation {
            get {
                return ResourceManager.GetString("DeleteQuotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les devis.
        /// </summary>
        internal static string DeleteQuotations {
            get {
                return ResourceManager.GetString("DeleteQuotations", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la commande.
        /// </summary>
        internal static string DeleteSalesOrder {
            get {
                return ResourceManager.GetString("DeleteSalesOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les commandes.
        /// </summary>
        internal static string DeleteSalesOrders {
            get {
                return ResourceManager.GetString("DeleteSalesOrders", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les paramétages liés à l&apos;action.
        /// </summary>
        internal static string DeleteSettings {
            get {
                return ResourceManager.GetString("DeleteSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer l&apos;utilisateur.
        /// </summary>
        internal static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer les utilisateurs.
        /// </summary>
        internal static string DeleteUsers {
            get {
                return ResourceManager.GetString("DeleteUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Process de suppression des données.
        /// </summary>
        internal static string DeletingDataProcess {
            get {
                return ResourceManager.GetString("DeletingDataProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression des produits doublons.
        /// </summary>
        internal static string DeletingDuplicateProducts {
            get {
                return ResourceManager.GetString("DeletingDuplicateProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression des données obsolètes.
        /// </summary>
        internal static string DeletingObsoleteData {
            get {
                return ResourceManager.GetString("DeletingObsoleteData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer exécution des opérations et nouvelle simulation.
        /// </summary>
        internal static string DemoAdvancedModeName {
            get {
                return ResourceManager.GetString("DemoAdvancedModeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un ou plusieurs paramètres des connecteurs sont incorrectes.
        /// </summary>
        internal static string DemoConnectorConfigurationNotValid {
            get {
                return ResourceManager.GetString("DemoConnectorConfigurationNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les paramètres entrés pour le connecteur ou base de données sont corrects..
        /// </summary>
        internal static string DemoConnectorConfigurationValidation {
            get {
                return ResourceManager.GetString("DemoConnectorConfigurationValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Utilisateurs impottés avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;intégrité des données (clients existants non mis à jour, comptes non crées )&lt;/span&gt;.
        /// </summary>
        internal static string DemoCustomersImported {
            get {
                return ResourceManager.GetString("DemoCustomersImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Utilisateurs non mis en ligne (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoCustomersNotUploaded {
            get {
                return ResourceManager.GetString("DemoCustomersNotUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation des données fictives pour les utilisateurs en cours....
        /// </summary>
        internal static string DemoDataCustomersPreparationInProgress {
            get {
                return ResourceManager.GetString("DemoDataCustomersPreparationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation des données fictives pour les images produits en cours....
        /// </summary>
        internal static string DemoDataImagesPreparationInProgress {
            get {
                return ResourceManager.GetString("DemoDataImagesPreparationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation des données fictives pour les commandes en cours....
        /// </summary>
        internal static string DemoDataOrdersPreparationInProgress {
            get {
                return ResourceManager.GetString("DemoDataOrdersPreparationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Démo].
        /// </summary>
        internal static string DemoDataPlugVersion {
            get {
                return ResourceManager.GetString("DemoDataPlugVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation des données fictives en cours....
        /// </summary>
        internal static string DemoDataPreparationInProgress {
            get {
                return ResourceManager.GetString("DemoDataPreparationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation des données fictives pour les produits en cours....
        /// </summary>
        internal static string DemoDataProductsPreparationInProgress {
            get {
                return ResourceManager.GetString("DemoDataProductsPreparationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRODUITS REGROUPES.
        /// </summary>
        internal static string DemoDataUploadBundles {
            get {
                return ResourceManager.GetString("DemoDataUploadBundles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD REGLES DE REMISES PRODUITS.
        /// </summary>
        internal static string DemoDataUploadDiscountRules {
            get {
                return ResourceManager.GetString("DemoDataUploadDiscountRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD FACETTES DE PRODUITS.
        /// </summary>
        internal static string DemoDataUploadfacets {
            get {
                return ResourceManager.GetString("DemoDataUploadfacets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRODUITS DE GAMME SUPERIEURE.
        /// </summary>
        internal static string DemoDataUploadHigherEndItems {
            get {
                return ResourceManager.GetString("DemoDataUploadHigherEndItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRODUITS DE GAMME INFERIEURE.
        /// </summary>
        internal static string DemoDataUploadLowerEndItems {
            get {
                return ResourceManager.GetString("DemoDataUploadLowerEndItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRODUITS REGROUPES-PRODUITS ACHAT GROUPE.
        /// </summary>
        internal static string DemoDataUploadPackages {
            get {
                return ResourceManager.GetString("DemoDataUploadPackages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRODUITS ASSOCIES-PRODUITS ACHETES ENSEMBLE.
        /// </summary>
        internal static string DemoDataUploadRelatedItemOf {
            get {
                return ResourceManager.GetString("DemoDataUploadRelatedItemOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRODUITS ASSOCIES.
        /// </summary>
        internal static string DemoDataUploadRelatedItems {
            get {
                return ResourceManager.GetString("DemoDataUploadRelatedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD URL DISTANTE.
        /// </summary>
        internal static string DemoDataUploadRemoteURL {
            get {
                return ResourceManager.GetString("DemoDataUploadRemoteURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD REGLES DE REMISES UTILISATEURS.
        /// </summary>
        internal static string DemoDataUploadUserDiscountRules {
            get {
                return ResourceManager.GetString("DemoDataUploadUserDiscountRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD PRIX LIES DE PRODUITS.
        /// </summary>
        internal static string DemoDataUploadUserPackagingPrices {
            get {
                return ResourceManager.GetString("DemoDataUploadUserPackagingPrices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPLOAD ADRESSES DE LIVRAISON UTILISATEURS.
        /// </summary>
        internal static string DemoDataUploadUserShippingAddresses {
            get {
                return ResourceManager.GetString("DemoDataUploadUserShippingAddresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DEMO.
        /// </summary>
        internal static string DemoDetailOperation {
            get {
                return ResourceManager.GetString("DemoDetailOperation", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Commandes téléchargées avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;integrité des données (ce n&apos;est pas représentatif d&apos;un transfert réel et complet)&lt;/span&gt;.
        /// </summary>
        internal static string DemoDownloadOrdersFinished {
            get {
                return ResourceManager.GetString("DemoDownloadOrdersFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Téléchargement des commandes en cours (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoDownloadOrdersInProgress {
            get {
                return ResourceManager.GetString("DemoDownloadOrdersInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Commandes téléchargées avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;intégrité des données (ce n&apos;est pas représentatif d&apos;un transfert réel et complet)&lt;/span&gt;.
        /// </summary>
        internal static string DemoDownloadSalesOrdersFinished {
            get {
                return ResourceManager.GetString("DemoDownloadSalesOrdersFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Téléchargement des commandes en cours (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoDownloadSalesOrdersInProgress {
            get {
                return ResourceManager.GetString("DemoDownloadSalesOrdersInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Commandes exportées avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;integrité des données (ce n&apos;est pas représentatif d&apos;un transfert réel et complet)&lt;/span&gt;.
        /// </summary>
        internal static string DemoExportOrdersInFinished {
            get {
                return ResourceManager.GetString("DemoExportOrdersInFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Exportation des commandes en cours (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoExportOrdersInProgress {
            get {
                return ResourceManager.GetString("DemoExportOrdersInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Commandes exportées avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;integrité des données (ce n&apos;est pas représentatif d&apos;un transfert réel et complet)&lt;/span&gt;.
        /// </summary>
        internal static string DemoExportSalesOrdersCompleted {
            get {
                return ResourceManager.GetString("DemoExportSalesOrdersCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Exportation des commandes en cours (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoExportSalesOrdersInProgress {
            get {
                return ResourceManager.GetString("DemoExportSalesOrdersInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connecteur dossier.
        /// </summary>
        internal static string DemoFolderConnector {
            get {
                return ResourceManager.GetString("DemoFolderConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forcer l&apos;arrêt du scheduler, rebooter simulateur de connecteur et relancer simulation.
        /// </summary>
        internal static string DemoForceStopScheduler {
            get {
                return ResourceManager.GetString("DemoForceStopScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Catégories importées avec succés&lt;/span&gt;.
        /// </summary>
        internal static string DemoImportCustomersFinished {
            get {
                return ResourceManager.GetString("DemoImportCustomersFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des comptes utilisateurs en cours.....
        /// </summary>
        internal static string DemoImportCustomersInProgress {
            get {
                return ResourceManager.GetString("DemoImportCustomersInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Produits importés avec succés&lt;/span&gt;.
        /// </summary>
        internal static string DemoImportProductsFinished {
            get {
                return ResourceManager.GetString("DemoImportProductsFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des produits en cours.....
        /// </summary>
        internal static string DemoImportProductsInProgress {
            get {
                return ResourceManager.GetString("DemoImportProductsInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à heures.
        /// </summary>
        internal static string DemoIntervalUnit {
            get {
                return ResourceManager.GetString("DemoIntervalUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à heures.
        /// </summary>
        internal static string DemoIntervalUnits {
            get {
                return ResourceManager.GetString("DemoIntervalUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création du site en cours....
        /// </summary>
        internal static string DemoValnetiaAddSite {
            get {
                return ResourceManager.GetString("DemoValnetiaAddSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déjà authentifié, vous pouvez continuer.
        /// </summary>
        internal static string DemoValnetiaAuthenticationContinue {
            get {
                return ResourceManager.GetString("DemoValnetiaAuthenticationContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de l&apos;authentification via l&apos;Id Connexion.
        /// </summary>
        internal static string DemoValnetiaAuthenticationFailed {
            get {
                return ResourceManager.GetString("DemoValnetiaAuthenticationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Paramétrages enregistrés! Les informations d&apos;authentification étant bonnes, vous pouvez continuer en cliquant sur Next&lt;/span&gt;.
        /// </summary>
        internal static string DemoValnetiaInfosAuthentification {
            get {
                return ResourceManager.GetString("DemoValnetiaInfosAuthentification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Produits importés avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;integrité des données (anomalies non remontées, produits existants non mis à jour, images non recréées, serialisation regroupés, paquet, TTC,...)&lt;/span&gt;.
        /// </summary>
        internal static string DemoProductsImported {
            get {
                return ResourceManager.GetString("DemoProductsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Produits non mis en ligne (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoProductsNotUploaded {
            get {
                return ResourceManager.GetString("DemoProductsNotUploaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Commandes téléchargées avec succés dans Valnetia, version démo ne permettant pas de certifier l&apos;integrité des données (ce n&apos;est pas représentatif d&apos;un transfert réel et complet)&lt;/span&gt;.
        /// </summary>
        internal static string DemoSalesOrdersDownloaded {
            get {
                return ResourceManager.GetString("DemoSalesOrdersDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Commandes non mises en ligne (version démo)&lt;/span&gt;.
        /// </summary>
        internal static string DemoSalesOrdersNotExported {
            get {
                return ResourceManager.GetString("DemoSalesOrdersNotExported", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer l&apos;exécution des 5 étapes.
        /// </summary>
        internal static string DemoStartExecutionOperations {
            get {
                return ResourceManager.GetString("DemoStartExecutionOperations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer manuellement les opérations.
        /// </summary>
        internal static string DemoStartManualOperation {
            get {
                return ResourceManager.GetString("DemoStartManualOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        internal static string DemoStatus {
            get {
                return ResourceManager.GetString("DemoStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancement pour les utilisateurs.
        /// </summary>
        internal static string DemoStep1 {
            get {
                return ResourceManager.GetString("DemoStep1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des utilisateurs.
        /// </summary>
        internal static string DemoStep1_7 {
            get {
                return ResourceManager.GetString("DemoStep1_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancement pour les images.
        /// </summary>
        internal static string DemoStep2 {
            get {
                return ResourceManager.GetString("DemoStep2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des images produit.
        /// </summary>
        internal static string DemoStep2_7 {
            get {
                return ResourceManager.GetString("DemoStep2_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancement pour les produits.
        /// </summary>
        internal static string DemoStep3 {
            get {
                return ResourceManager.GetString("DemoStep3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des produits.
        /// </summary>
        internal static string DemoStep3_7 {
            get {
                return ResourceManager.GetString("DemoStep3_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancement pour récupérer les commandes.
        /// </summary>
        internal static string DemoStep4 {
            get {
                return ResourceManager.GetString("DemoStep4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload REGLES DE REMISES PRODUITS.
        /// </summary>
        internal static string DemoStep4_7 {
            get {
                return ResourceManager.GetString("DemoStep4_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload REGLES DE REMISES UTILISATEURS.
        /// </summary>
        internal static string DemoStep5_7 {
            get {
                return ResourceManager.GetString("DemoStep5_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload PRIX LIES PRODUITS.
        /// </summary>
        internal static string DemoStep6_7 {
            get {
                return ResourceManager.GetString("DemoStep6_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload ADRESSES DE LIVRAISON UTILISATEURS.
        /// </summary>
        internal static string DemoStep7_7 {
            get {
                return ResourceManager.GetString("DemoStep7_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt manuel des opérations.
        /// </summary>
        internal static string DemoStopManualOperation {
            get {
                return ResourceManager.GetString("DemoStopManualOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etape arrêtée.
        /// </summary>
        internal static string DemoStopTask {
            get {
                return ResourceManager.GetString("DemoStopTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passer en mode avancé et sélectionner les étapes souhaitées.
        /// </summary>
        internal static string DemoSwitchToAdvancedMode {
            get {
                return ResourceManager.GetString("DemoSwitchToAdvancedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Utilisateurs envoyés avec succés dans Valnetia.&lt;/span&gt;.
        /// </summary>
        internal static string DemoUploadCustomersFinished {
            get {
                return ResourceManager.GetString("DemoUploadCustomersFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des utilisateurs en cours....
        /// </summary>
        internal static string DemoUploadCustomersInProgress {
            get {
                return ResourceManager.GetString("DemoUploadCustomersInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Images envoyées avec succés dans Valnetia&lt;/span&gt;.
        /// </summary>
        internal static string DemoUploadImagesFinished {
            get {
                return ResourceManager.GetString("DemoUploadImagesFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des images produits en cours....
        /// </summary>
        internal static string DemoUploadImagesInProgress {
            get {
                return ResourceManager.GetString("DemoUploadImagesInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Produits envoyés avec succés dans Valnetia&lt;/span&gt;.
        /// </summary>
        internal static string DemoUploadProductsFinished {
            get {
                return ResourceManager.GetString("DemoUploadProductsFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des produits en cours....
        /// </summary>
        internal static string DemoUploadProductsInProgress {
            get {
                return ResourceManager.GetString("DemoUploadProductsInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&apos;color: #ff0000&apos;&gt;Enregistrement des données Wizard en Connexion Standalone terminé.&lt;/span&gt;.
        /// </summary>
        internal static string DemoWelcomeWizardOperationFinished {
            get {
                return ResourceManager.GetString("DemoWelcomeWizardOperationFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrement des données Wizard en Connexion Standalone en cours....
        /// </summary>
        internal static string DemoWelcomeWizardOperationInProgress {
            get {
                return ResourceManager.GetString("DemoWelcomeWizardOperationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mauvaise configuration.
        /// </summary>
        internal static string DemoWrongConnectorConfiguration {
            get {
                return ResourceManager.GetString("DemoWrongConnectorConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail de l&apos;erreur.
        /// </summary>
        internal static string DetailErrorException {
            get {
                return ResourceManager.GetString("DetailErrorException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les images sont redimensionnées au format largeur x hauteur.
        /// </summary>
        internal static string DetailToolTip {
            get {
                return ResourceManager.GetString("DetailToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin de répertoire &quot;{0}&quot; est trop long (&gt;50 caractères) impossible de charger les fichiers qu&apos;il contient.
        /// </summary>
        internal static string DirectoryDepthTooLong {
            get {
                return ResourceManager.GetString("DirectoryDepthTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Récupération des commandes désactivée.
        /// </summary>
        internal static string DisableDiscount {
            get {
                return ResourceManager.GetString("DisableDiscount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload Règles de remises produit.
        /// </summary>
        internal static string DiscountRulesToUpload {
            get {
                return ResourceManager.GetString("DiscountRulesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant (TTC).
        /// </summary>
        internal static string DiscountType0 {
            get {
                return ResourceManager.GetString("DiscountType0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage.
        /// </summary>
        internal static string DiscountType1 {
            get {
                return ResourceManager.GetString("DiscountType1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domtom.
        /// </summary>
        internal static string DOMTOM {
            get {
                return ResourceManager.GetString("DOMTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devis téléchargés: {0}.
        /// </summary>
        internal static string DownloadedQuotations {
            get {
                return ResourceManager.GetString("DownloadedQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes téléchargées: {0}.
        /// </summary>
        internal static string DownloadedSalesOrders {
            get {
                return ResourceManager.GetString("DownloadedSalesOrders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement des devis en cours....
        /// </summary>
        internal static string DownloadingQuotationProcess {
            get {
                return ResourceManager.GetString("DownloadingQuotationProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement des commandes en cours....
        /// </summary>
        internal static string DownloadingSalesOrderProcess {
            get {
                return ResourceManager.GetString("DownloadingSalesOrderProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Récuperation des commandes.
        /// </summary>
        internal static string DownLoadSalesOrdersTaskClient {
            get {
                return ResourceManager.GetString("DownLoadSalesOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} produit(s) doublon supprimé: {1}.
        /// </summary>
        internal static string DuplicatedProductDeletedCount {
            get {
                return ResourceManager.GetString("DuplicatedProductDeletedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention Images Dynamiques : veuillez vous assurer que la Hauteur et la largeur ne sont pas égales à zero sinon les images seront tronquées à l&apos;upload..
        /// </summary>
        internal static string DynamicImagesWarning {
            get {
                return ResourceManager.GetString("DynamicImagesWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} vous a envoyé un message depuis la fenêtre de Support !.
        /// </summary>
        internal static string EmailSubject {
            get {
                return ResourceManager.GetString("EmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de fin ne peut être définit à la date du jour.
        /// </summary>
        internal static string EndDateMinimum {
            get {
                return ResourceManager.GetString("EndDateMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de fin ne peut pas être antérieure à la date de début !.
        /// </summary>
        internal static string EndDatePriorStartDate {
            get {
                return ResourceManager.GetString("EndDatePriorStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Se termine par.
        /// </summary>
        internal static string EndWith {
            get {
                return ResourceManager.GetString("EndWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion à l&apos;ERP.
        /// </summary>
        internal static string ERPConnection {
            get {
                return ResourceManager.GetString("ERPConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la mise à jour de la base de données..
        /// </summary>
        internal static string ErrorUpdatingDatabase {
            get {
                return ResourceManager.GetString("ErrorUpdatingDatabase", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Union européenne.
        /// </summary>
        internal static string EU {
            get {
                return ResourceManager.GetString("EU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier Excel/Csv.
        /// </summary>
        internal static string ExcelCsvFile {
            get {
                return ResourceManager.GetString("ExcelCsvFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charger un fichier Excel/Csv....
        /// </summary>
        internal static string ExcelOrCsv {
            get {
                return ResourceManager.GetString("ExcelOrCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant externe du Document.
        /// </summary>
        internal static string ExportDocumentID {
            get {
                return ResourceManager.GetString("ExportDocumentID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut&lt;br /&gt;0=OFFER, 1 = DELIVERY.
        /// </summary>
        internal static string ExportDocumentStatus {
            get {
                return ResourceManager.GetString("ExportDocumentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de Document&lt;br /&gt;IN=FACTURE, BC = BON DE COMMANDE, BL=BON DE LIVRAISON.
        /// </summary>
        internal static string ExportDocumentType {
            get {
                return ResourceManager.GetString("ExportDocumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Excel CSV.
        /// </summary>
        internal static string ExportExcelOrCsv {
            get {
                return ResourceManager.GetString("ExportExcelOrCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Excel CSV XML.
        /// </summary>
        internal static string ExportExcelOrCsvOrXml {
            get {
                return ResourceManager.GetString("ExportExcelOrCsvOrXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Vérification état du fichier généré &apos;{0}&apos;.
        /// </summary>
        internal static string ExportFileCheck {
            get {
                return ResourceManager.GetString("ExportFileCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Numéro de commande Valnetia(externalaccounts).
        /// </summary>
        internal static string ExternalAccountsProSalesOrder {
            get {
                return ResourceManager.GetString("ExternalAccountsProSalesOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Numéro de commande Valnetia (Compta).
        /// </summary>
        internal static string ExternalInvoiceAccountsNo {
            get {
                return ResourceManager.GetString("ExternalInvoiceAccountsNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Id facture plus (=comptabilité Valnetia).
        /// </summary>
        internal static string ExternalInvoiceAccountsPlusNo {
            get {
                return ResourceManager.GetString("ExternalInvoiceAccountsPlusNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Numéro de commande Valnetia (Instant Invoice).
        /// </summary>
        internal static string ExternalInvoiceInstantNo {
            get {
                return ResourceManager.GetString("ExternalInvoiceInstantNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Id facture plus (=facture instantanée Valnetia).
        /// </summary>
        internal static string ExternalInvoiceInstantPlusNo {
            get {
                return ResourceManager.GetString("ExternalInvoiceInstantPlusNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Numéro de commande Valnetia (DanC1) Export complet.
        /// </summary>
        internal static string ExternalSalesOrderNo {
            get {
                return ResourceManager.GetString("ExternalSalesOrderNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Certains champs requis qui n&apos;ont pas encore été mappés pour l&apos;importation dans {0}: &lt;br&gt; &lt;br&gt;{1}&lt;br /&gt; &lt;br&gt;Etes-vous sûr de vouloir lancer l&apos;import?.
        /// </summary>
        internal static string FieldsNotMapped {
            get {
                return ResourceManager.GetString("FieldsNotMapped", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de backup!.
        /// </summary>
        internal static string FileBackupError {
            get {
                return ResourceManager.GetString("FileBackupError", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier traité.
        /// </summary>
        internal static string FileCounter {
            get {
                return ResourceManager.GetString("FileCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce fichier existe déjà.
        /// </summary>
        internal static string FileExists {
            get {
                return ResourceManager.GetString("FileExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à !!!! ERREUR GRAVE demande de stopper le process !!!!.
        /// </summary>
        internal static string FileImageError {
            get {
                return ResourceManager.GetString("FileImageError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du fichier.
        /// </summary>
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Premier.
        /// </summary>
        internal static string FirstPlace {
            get {
                return ResourceManager.GetString("FirstPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le caractère &apos; est interdit.
        /// </summary>
        internal static string ForbiddenChar {
            get {
                return ResourceManager.GetString("ForbiddenChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers generés.
        /// </summary>
        internal static string GeneratedFiles {
            get {
                return ResourceManager.GetString("GeneratedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de la zone géographique.
        /// </summary>
        internal static string GeographicZoneCode {
            get {
                return ResourceManager.GetString("GeographicZoneCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la zone géographique.
        /// </summary>
        internal static string GeographicZoneName {
            get {
                return ResourceManager.GetString("GeographicZoneName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        internal static string GridDiscountType0 {
            get {
                return ResourceManager.GetString("GridDiscountType0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage.
        /// </summary>
        internal static string GridDiscountType1 {
            get {
                return ResourceManager.GetString("GridDiscountType1", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        internal static string GridDiscountType2 {
            get {
                return ResourceManager.GetString("GridDiscountType2", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage.
        /// </summary>
        internal static string GridDiscountType3 {
            get {
                return ResourceManager.GetString("GridDiscountType3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à https://msdn.microsoft.com/fr-fr/library/hh510100.aspx.
        /// </summary>
        internal static string HelpLocaldb {
            get {
                return ResourceManager.GetString("HelpLocaldb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée contenant l&apos;adresse de l&apos;aide en ligne.
        /// </summary>
        internal static string HelpOnline {
            get {
                return ResourceManager.GetString("HelpOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format des images.
        /// </summary>
        internal static string ImageFileFormat {
            get {
                return ResourceManager.GetString("ImageFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images non mises en ligne.
        /// </summary>
        internal static string ImageNotUploaded {
            get {
                return ResourceManager.GetString("ImageNotUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images.
        /// </summary>
        internal static string Images {
            get {
                return ResourceManager.GetString("Images", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des images.
        /// </summary>
        internal static string ImagesImportation {
            get {
                return ResourceManager.GetString("ImagesImportation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des images en cours....
        /// </summary>
        internal static string ImagesImportInProgress {
            get {
                return ResourceManager.GetString("ImagesImportInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importation des images.
        /// </summary>
        internal static string ImagesImportProcess {
            get {
                return ResourceManager.GetString("ImagesImportProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune image n&apos;a été trouvée pour la fiche: {0}.
        /// </summary>
        internal static string ImagesNotFound {
            get {
                return ResourceManager.GetString("ImagesNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images à mettre à jour.
        /// </summary>
        internal static string ImagesToUpdate {
            get {
                return ResourceManager.GetString("ImagesToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images à uploader.
        /// </summary>
        internal static string ImagesToUpload {
            get {
                return ResourceManager.GetString("ImagesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transformation des images.
        /// </summary>
        internal static string ImagesTransformation {
            get {
                return ResourceManager.GetString("ImagesTransformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des images en cours....
        /// </summary>
        internal static string ImagesUploadInProgress {
            get {
                return ResourceManager.GetString("ImagesUploadInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importer les images.
        /// </summary>
        internal static string ImportImages {
            get {
                return ResourceManager.GetString("ImportImages", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importation des images dynamiques.
        /// </summary>
        internal static string ImportingDynamicImages {
            get {
                return ResourceManager.GetString("ImportingDynamicImages", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des utilisateurs uniquement en cours....
        /// </summary>
        internal static string ImportOnlyCustomersInProgress {
            get {
                return ResourceManager.GetString("ImportOnlyCustomersInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour les {0}&lt;br&gt; &lt;br&gt; Colonne: {1}&lt;br&gt; Type de données: {2} &lt;br /&gt;
        ///doit être un {3} .
        /// </summary>
        internal static string IncompatibleDataTypes {
            get {
                return ResourceManager.GetString("IncompatibleDataTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version du connecteur {0} n&apos;est pas compatible avec la version Data Plug connecteur {1} .&lt;br&gt; &lt;br&gt;Veuillez contacter votre intégrateur.
        /// </summary>
        internal static string IncompatibleVersionConnector {
            get {
                return ResourceManager.GetString("IncompatibleVersionConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version de Open Script n&apos;est pas compatible avec la version du DataPlug.&lt;br&gt; &lt;br&gt;Veuillez contacter votre intégrateur..
        /// </summary>
        internal static string IncompatibleVersionConnectorByOpenScript {
            get {
                return ResourceManager.GetString("IncompatibleVersionConnectorByOpenScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La version du connecteur {0} n&apos;est pas compatible avec Tax Config versions {1}.&lt;br&gt; &lt;br&gt;Veuillez contacter votre intégrateur.
        /// </summary>
        internal static string IncompatibleVersionWithTaxConfig {
            get {
                return ResourceManager.GetString("IncompatibleVersionWithTaxConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version incorrecte de la base de données actuelle..
        /// </summary>
        internal static string IncorrectCurrentDataVersion {
            get {
                return ResourceManager.GetString("IncorrectCurrentDataVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initialisation....
        /// </summary>
        internal static string Initalize {
            get {
                return ResourceManager.GetString("Initalize", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement du connecteur.
        /// </summary>
        internal static string InitializeSageConnector {
            get {
                return ResourceManager.GetString("InitializeSageConnector", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Installer SQL Server Express.
        /// </summary>
        internal static string InstallSQLDescriptionlabel {
            get {
                return ResourceManager.GetString("InstallSQLDescriptionlabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;espace disque est insuffisant pour télécharger les images.
        /// </summary>
        internal static string InsufficientVolumeSpace {
            get {
                return ResourceManager.GetString("InsufficientVolumeSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle.
        /// </summary>
        internal static string Interval {
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La période entre la date de début et de fin ne peut pas dépasser 31 jours au maximum.
        /// </summary>
        internal static string IntervalDatesExceeds {
            get {
                return ResourceManager.GetString("IntervalDatesExceeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Certains champs requis dans {0} ont de mauvais valeurs: &lt;br&gt; &lt;br&gt;{1} &lt;br /&gt; &lt;br&gt;L&apos;import des articles peut échouer..
        /// </summary>
        internal static string InvalidIntervalItemCode {
            get {
                return ResourceManager.GetString("InvalidIntervalItemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Certains champs requis dans {0} ont de mauvais valeurs: &lt;br&gt; &lt;br&gt;{1} &lt;br /&gt; &lt;br&gt;L&apos;import des articles peut échouer..
        /// </summary>
        internal static string InvalidItemCode {
            get {
                return ResourceManager.GetString("InvalidItemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient la catégorie de l&apos;article.
        /// </summary>
        internal static string ItemCatalogCallBack {
            get {
                return ResourceManager.GetString("ItemCatalogCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient l&apos;identifiant de la catégorie.
        /// </summary>
        internal static string ItemCategoryCallBack {
            get {
                return ResourceManager.GetString("ItemCategoryCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient la description de l&apos;article.
        /// </summary>
        internal static string ItemDescriptionCallBack {
            get {
                return ResourceManager.GetString("ItemDescriptionCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient l&apos;Eco Taxe associé au prix de l&apos;article.
        /// </summary>
        internal static string ItemEcotaxCallBack {
            get {
                return ResourceManager.GetString("ItemEcotaxCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient l&apos;identifiant de l&apos;article.
        /// </summary>
        internal static string ItemExternalIDCallBack {
            get {
                return ResourceManager.GetString("ItemExternalIDCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne contenant le nom de l&apos;image.
        /// </summary>
        internal static string ItemImageCallBack {
            get {
                return ResourceManager.GetString("ItemImageCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient la description longue de l&apos;article.
        /// </summary>
        internal static string ItemLongDescriptionCallBack {
            get {
                return ResourceManager.GetString("ItemLongDescriptionCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient le nom de l&apos;article.
        /// </summary>
        internal static string ItemNameCallBack {
            get {
                return ResourceManager.GetString("ItemNameCallBack", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits non mis en ligne.
        /// </summary>
        internal static string ItemNotUploaded {
            get {
                return ResourceManager.GetString("ItemNotUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient les prix de l&apos;article.
        /// </summary>
        internal static string ItemPricesCallBack {
            get {
                return ResourceManager.GetString("ItemPricesCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient la quantité par paquet de l&apos;article. Une valeur positive qui vaut 1 minimum.
        /// </summary>
        internal static string ItemQtyEntityCallBack {
            get {
                return ResourceManager.GetString("ItemQtyEntityCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles.
        /// </summary>
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à SKU (REFERENCE PRODUIT) est obligatoire.
        /// </summary>
        internal static string ItemSKUColumnMandatory {
            get {
                return ResourceManager.GetString("ItemSKUColumnMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails des taxes.
        /// </summary>
        internal static string ItemTaxDetails {
            get {
                return ResourceManager.GetString("ItemTaxDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne qui contient le taux de TVA associé au prix de l&apos;article.
        /// </summary>
        internal static string ItemTaxRateCallBack {
            get {
                return ResourceManager.GetString("ItemTaxRateCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visibilité de l&apos;article.
        /// </summary>
        internal static string ItemVisibility {
            get {
                return ResourceManager.GetString("ItemVisibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner la colonne que vous souhaitez associer à l&apos;unité de poids de l&apos;article.
        /// </summary>
        internal static string ItemWeightUnitCallBack {
            get {
                return ResourceManager.GetString("ItemWeightUnitCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à English and French.
        /// </summary>
        internal static string Language_All {
            get {
                return ResourceManager.GetString("Language_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Allemand.
        /// </summary>
        internal static string Language_DE {
            get {
                return ResourceManager.GetString("Language_DE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Anglais.
        /// </summary>
        internal static string Language_EN {
            get {
                return ResourceManager.GetString("Language_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Espagnol.
        /// </summary>
        internal static string Language_ES {
            get {
                return ResourceManager.GetString("Language_ES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Français.
        /// </summary>
        internal static string Language_FR {
            get {
                return ResourceManager.GetString("Language_FR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Italien.
        /// </summary>
        internal static string Language_IT {
            get {
                return ResourceManager.GetString("Language_IT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Néerlandais.
        /// </summary>
        internal static string Language_NL {
            get {
                return ResourceManager.GetString("Language_NL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Anglais.
        /// </summary>
        internal static string LanguageEnum_en {
            get {
                return ResourceManager.GetString("LanguageEnum_en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Espagnol.
        /// </summary>
        internal static string LanguageEnum_es {
            get {
                return ResourceManager.GetString("LanguageEnum_es", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Français.
        /// </summary>
        internal static string LanguageEnum_fr {
            get {
                return ResourceManager.GetString("LanguageEnum_fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Italien.
        /// </summary>
        internal static string LanguageEnum_it {
            get {
                return ResourceManager.GetString("LanguageEnum_it", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Grande image.
        /// </summary>
        internal static string LargeImage {
            get {
                return ResourceManager.GetString("LargeImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de pixels de la grande image. Si 0, elle est désactivée.
        /// </summary>
        internal static string LargeImageDescription {
            get {
                return ResourceManager.GetString("LargeImageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _large.
        /// </summary>
        internal static string LargeImageMode_Suffix {
            get {
                return ResourceManager.GetString("LargeImageMode_Suffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du dernier backup.
        /// </summary>
        internal static string LastBackupDate {
            get {
                return ResourceManager.GetString("LastBackupDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activation du process de suppression des données !.
        /// </summary>
        internal static string LaunchDeletingProcess {
            get {
                return ResourceManager.GetString("LaunchDeletingProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement..
        /// </summary>
        internal static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement du plugin Accounting.
        /// </summary>
        internal static string LoadingAccountingPlugin {
            get {
                return ResourceManager.GetString("LoadingAccountingPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement du connecteur EBP.
        /// </summary>
        internal static string LoadingEBPPugin {
            get {
                return ResourceManager.GetString("LoadingEBPPugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement du plugin Open Script.
        /// </summary>
        internal static string LoadingOpenScriptPugin {
            get {
                return ResourceManager.GetString("LoadingOpenScriptPugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement du connecteur.
        /// </summary>
        internal static string LoadingPlugInForMainQuickConnect {
            get {
                return ResourceManager.GetString("LoadingPlugInForMainQuickConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion à l&apos;administration.
        /// </summary>
        internal static string LoginToadministration {
            get {
                return ResourceManager.GetString("LoginToadministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image principale.
        /// </summary>
        internal static string MainImage {
            get {
                return ResourceManager.GetString("MainImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de pixels de l&apos;image principale. Si 0, elle est désactivée.
        /// </summary>
        internal static string MainImageDescription {
            get {
                return ResourceManager.GetString("MainImageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _main.
        /// </summary>
        internal static string MainImageMode_Suffix {
            get {
                return ResourceManager.GetString("MainImageMode_Suffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plug-in principal pour QuickConnect.
        /// </summary>
        internal static string MainQuickConnectName {
            get {
                return ResourceManager.GetString("MainQuickConnectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix HT (avec remises).
        /// </summary>
        internal static string MapGlobalDiscountRate {
            get {
                return ResourceManager.GetString("MapGlobalDiscountRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Migration de la base de données..
        /// </summary>
        internal static string MigrationDataBase {
            get {
                return ResourceManager.GetString("MigrationDataBase", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion Réseau échouée: &apos;{0}&apos;.
        /// </summary>
        internal static string NetworkConnectionFailure {
            get {
                return ResourceManager.GetString("NetworkConnectionFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre nouveau format de fichier d&apos;exportation à été créé avec succès.
        /// </summary>
        internal static string NewFileFormat {
            get {
                return ResourceManager.GetString("NewFileFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez sur l&apos;un des liens ci dessous pour créer une nouvelle base de données ou pour en restaurer une..
        /// </summary>
        internal static string NewOrRestoreDataBase {
            get {
                return ResourceManager.GetString("NewOrRestoreDataBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle version disponible !.
        /// </summary>
        internal static string NewVersionDetected {
            get {
                return ResourceManager.GetString("NewVersionDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune mise à jour de DataPlug disponible dans votre version actuelle..
        /// </summary>
        internal static string NoAvailableUpdates {
            get {
                return ResourceManager.GetString("NoAvailableUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune colonne trouvée.
        /// </summary>
        internal static string NoColumnsFound {
            get {
                return ResourceManager.GetString("NoColumnsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune colonne mappée en vue de l&apos;importation.
        /// </summary>
        internal static string NoColumnsMapped {
            get {
                return ResourceManager.GetString("NoColumnsMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune donnée à mettre en ligne.
        /// </summary>
        internal static string NoDataToUpload {
            get {
                return ResourceManager.GetString("NoDataToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention Vous n&apos;avez pas de règle de remise de type &apos;Produit &apos; ou &apos;Utilisateur&apos; !.
        /// </summary>
        internal static string NoDiscountRules {
            get {
                return ResourceManager.GetString("NoDiscountRules", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun fichier importé correctement.
        /// </summary>
        internal static string NoFilesImported {
            get {
                return ResourceManager.GetString("NoFilesImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune source d&apos;image est spécifiée !.
        /// </summary>
        internal static string NoImagesSourceIsSpecified {
            get {
                return ResourceManager.GetString("NoImagesSourceIsSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune image à mettre en ligne.
        /// </summary>
        internal static string NoImagesToUpload {
            get {
                return ResourceManager.GetString("NoImagesToUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de Langue.
        /// </summary>
        internal static string NoLanguage {
            get {
                return ResourceManager.GetString("NoLanguage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun utilisateur obsolète trouvé dans le DataPlug.
        /// </summary>
        internal static string NoObsoleteCustomerFound {
            get {
                return ResourceManager.GetString("NoObsoleteCustomerFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun produit obsolète trouvé dans le DataPlug.
        /// </summary>
        internal static string NoObsoleteProductFound {
            get {
                return ResourceManager.GetString("NoObsoleteProductFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun produit à mettre en ligne.
        /// </summary>
        internal static string NoProductsToUpload {
            get {
                return ResourceManager.GetString("NoProductsToUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun devis trouvé dans le DataPlug.
        /// </summary>
        internal static string NoQuotationFound {
            get {
                return ResourceManager.GetString("NoQuotationFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun devis téléchargé.
        /// </summary>
        internal static string NoQuotationsDownloaded {
            get {
                return ResourceManager.GetString("NoQuotationsDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun devis à mettre en ligne.
        /// </summary>
        internal static string NoQuotationsExported {
            get {
                return ResourceManager.GetString("NoQuotationsExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun enregistrement trouvé contenant le texte souhaité.
        /// </summary>
        internal static string NoRecordFound {
            get {
                return ResourceManager.GetString("NoRecordFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun enregistrement supprimé.
        /// </summary>
        internal static string NoRecordsDeleted {
            get {
                return ResourceManager.GetString("NoRecordsDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun enregistrement à donner en pâture.
        /// </summary>
        internal static string NoRecordsToBrowse {
            get {
                return ResourceManager.GetString("NoRecordsToBrowse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune donnée sélectionnée à supprimer.
        /// </summary>
        internal static string NoRecordsToDelete {
            get {
                return ResourceManager.GetString("NoRecordsToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune ressource à mettre à jour.
        /// </summary>
        internal static string NoRecordsToUdate {
            get {
                return ResourceManager.GetString("NoRecordsToUdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune commande trouvée dans le DataPlug.
        /// </summary>
        internal static string NoSalesOrderFound {
            get {
                return ResourceManager.GetString("NoSalesOrderFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune commande trouvée pour la mise à jour du statut de préparation.
        /// </summary>
        internal static string NoSalesOrderProgressState {
            get {
                return ResourceManager.GetString("NoSalesOrderProgressState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune commande téléchargé.
        /// </summary>
        internal static string NoSalesOrdersDownloaded {
            get {
                return ResourceManager.GetString("NoSalesOrdersDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune commande à mettre en ligne.
        /// </summary>
        internal static string NoSalesOrdersExported {
            get {
                return ResourceManager.GetString("NoSalesOrdersExported", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} utilisateur(s) obsolete(s) supprimé(s): {1}.
        /// </summary>
        internal static string ObsoleteCustomerDeletedCount {
            get {
                return ResourceManager.GetString("ObsoleteCustomerDeletedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression des utilisateurs obsolètes.
        /// </summary>
        internal static string ObsoleteDataToDelete {
            get {
                return ResourceManager.GetString("ObsoleteDataToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} produit(s) obsolete(s) supprimé(s): {1}.
        /// </summary>
        internal static string ObsoleteProductDeletedCount {
            get {
                return ResourceManager.GetString("ObsoleteProductDeletedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} produit(s) en relation obsolete(s) supprimé(s): {1}.
        /// </summary>
        internal static string ObsoleteProductLinkedItemDeletedCount {
            get {
                return ResourceManager.GetString("ObsoleteProductLinkedItemDeletedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Produits Sage Numerique.
        /// </summary>
        internal static string ODCCedidBusinessSideImportProductTaskClient {
            get {
                return ResourceManager.GetString("ODCCedidBusinessSideImportProductTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CEGID Numérique.
        /// </summary>
        internal static string ODCCegid {
            get {
                return ResourceManager.GetString("ODCCegid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Execution de la procedure  d&apos;import des produits.
        /// </summary>
        internal static string ODCCegidBusinessSideExcuteImportProductsProcedure {
            get {
                return ResourceManager.GetString("ODCCegidBusinessSideExcuteImportProductsProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export Commandes.
        /// </summary>
        internal static string ODCCegidBusinessSideExportOrdersTaskClient {
            get {
                return ResourceManager.GetString("ODCCegidBusinessSideExportOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La mise à jour recommence du début. Abandonner toutes les règles de remises qui avaient été envoyées ?. NOTE : seulement pour règles de type produit , la règle contrairement aux autres type d&apos;ERP les règles utilisateurs ne peuvent être reinitialisées !.
        /// </summary>
        internal static string OnlyDiscountRulesToUpload {
            get {
                return ResourceManager.GetString("OnlyDiscountRulesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Uniquement les adresses de livraison utilisateur à  uploader.
        /// </summary>
        internal static string OnlyUsersAddressesToUpload {
            get {
                return ResourceManager.GetString("OnlyUsersAddressesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir le fichier exporté ?.
        /// </summary>
        internal static string OpenExportedFile {
            get {
                return ResourceManager.GetString("OpenExportedFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open Script.
        /// </summary>
        internal static string OpenScript {
            get {
                return ResourceManager.GetString("OpenScript", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open Script + XML.
        /// </summary>
        internal static string OpenScriptAndXml {
            get {
                return ResourceManager.GetString("OpenScriptAndXml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Optionnel.
        /// </summary>
        internal static string Optional {
            get {
                return ResourceManager.GetString("Optional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes: {0} téléchargés.
        /// </summary>
        internal static string OrdersCount {
            get {
                return ResourceManager.GetString("OrdersCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement des commandes.
        /// </summary>
        internal static string OrdersDownloadInProgress {
            get {
                return ResourceManager.GetString("OrdersDownloadInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exportation des commandes.
        /// </summary>
        internal static string OrdersExportInProgress {
            get {
                return ResourceManager.GetString("OrdersExportInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Source de la commande.
        /// </summary>
        internal static string OrderSource {
            get {
                return ResourceManager.GetString("OrderSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la commande.
        /// </summary>
        internal static string OrderSourceID {
            get {
                return ResourceManager.GetString("OrderSourceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des commandes exportées.
        /// </summary>
        internal static string OrderUpdateProgressState {
            get {
                return ResourceManager.GetString("OrderUpdateProgressState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Upload des commandes.
        /// </summary>
        internal static string OrderUploadProgressState {
            get {
                return ResourceManager.GetString("OrderUploadProgressState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre ERP.
        /// </summary>
        internal static string OtherERP {
            get {
                return ResourceManager.GetString("OtherERP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif sélectionné.
        /// </summary>
        internal static string OutputSelectedMode {
            get {
                return ResourceManager.GetString("OutputSelectedMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif sélectionné:&lt;\bbr&gt;&lt;br&gt;Sélectionner le niveau tarifaire dont le prix doit être récupéré à des fins de calcul.
        /// </summary>
        internal static string OutputSelectedModeCategory {
            get {
                return ResourceManager.GetString("OutputSelectedModeCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le prix catalogue vous permet de visualiser le prix du produit sans aucune remise ; le prix final, lui, prend en compte les éventuelles remises.
        /// </summary>
        internal static string OutputSelectedModeDescription {
            get {
                return ResourceManager.GetString("OutputSelectedModeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valnetia idconnexion.
        /// </summary>
        internal static string ValnetiaAddSite {
            get {
                return ResourceManager.GetString("ValnetiaAddSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déjà authentifié, vous pouvez continuer.
        /// </summary>
        internal static string ValnetiaAuthenticationContinue {
            get {
                return ResourceManager.GetString("ValnetiaAuthenticationContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de l&apos;authentification via l&apos;Id Connexion.
        /// </summary>
        internal static string ValnetiaAuthenticationFailed {
            get {
                return ResourceManager.GetString("ValnetiaAuthenticationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valnetia DataPlug.
        /// </summary>
        internal static string ValnetiaDataPlug {
            get {
                return ResourceManager.GetString("ValnetiaDataPlug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrages enregistrés! Les informations d&apos;authentification étant bonnes, vous pouvez continuer en cliquant sur Next.
        /// </summary>
        internal static string ValnetiaInfosAuthentification {
            get {
                return ResourceManager.GetString("ValnetiaInfosAuthentification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Authentification réussie, paramètres sauvegardés.
        /// </summary>
        internal static string ValnetiaInfosAuthentificationSucceeded {
            get {
                return ResourceManager.GetString("ValnetiaInfosAuthentificationSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nommez votre site Valnetia.
        /// </summary>
        internal static string ValnetiaTitleAddSite {
            get {
                return ResourceManager.GetString("ValnetiaTitleAddSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page.
        /// </summary>
        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les Mots De Passe ne correspondent pas.
        /// </summary>
        internal static string PaswwordsDontMatch {
            get {
                return ResourceManager.GetString("PaswwordsDontMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de paiements TVA.
        /// </summary>
        internal static string PaymentFeesTaxDetails {
            get {
                return ResourceManager.GetString("PaymentFeesTaxDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant HT Remisé.
        /// </summary>
        internal static string PaymentFeesVATExcluded {
            get {
                return ResourceManager.GetString("PaymentFeesVATExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant TTC Remisé.
        /// </summary>
        internal static string PaymentFeesVATIncluded {
            get {
                return ResourceManager.GetString("PaymentFeesVATIncluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refus de paiement.
        /// </summary>
        internal static string PaymentStatus_Canceled {
            get {
                return ResourceManager.GetString("PaymentStatus_Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiement sur le point d&apos;être validé.
        /// </summary>
        internal static string PaymentStatus_ContactingPaymentProcessor {
            get {
                return ResourceManager.GetString("PaymentStatus_ContactingPaymentProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiement validé.
        /// </summary>
        internal static string PaymentStatus_PaymentConfirmed {
            get {
                return ResourceManager.GetString("PaymentStatus_PaymentConfirmed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le client a été redirigé vers la banque.
        /// </summary>
        internal static string PaymentStatus_PaymentInProgress {
            get {
                return ResourceManager.GetString("PaymentStatus_PaymentInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiement refusé.
        /// </summary>
        internal static string PaymentStatus_PaymentRefused {
            get {
                return ResourceManager.GetString("PaymentStatus_PaymentRefused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits en attente: {0}.
        /// </summary>
        internal static string PendingProducts {
            get {
                return ResourceManager.GetString("PendingProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DravaTix.
        /// </summary>
        internal static string DravaTix {
            get {
                return ResourceManager.GetString("DravaTix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix.
        /// </summary>
        internal static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix HT.
        /// </summary>
        internal static string PriceHT {
            get {
                return ResourceManager.GetString("PriceHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers importés.
        /// </summary>
        internal static string ProcessedFiles {
            get {
                return ResourceManager.GetString("ProcessedFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intégration des données en cours.
        /// </summary>
        internal static string ProcessingData {
            get {
                return ResourceManager.GetString("ProcessingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement de table en cours....
        /// </summary>
        internal static string ProcessingTable {
            get {
                return ResourceManager.GetString("ProcessingTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le processus de mise en ligne est en cours d&apos;execution, merci de patienter pendant la mise en ligne.
        /// </summary>
        internal static string ProcessLocked {
            get {
                return ResourceManager.GetString("ProcessLocked", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traitement des données en cours....
        /// </summary>
        internal static string ProcessUpload {
            get {
                return ResourceManager.GetString("ProcessUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits regroupés: {0}.
        /// </summary>
        internal static string ProductBundleCount {
            get {
                return ResourceManager.GetString("ProductBundleCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification des produits en cours....
        /// </summary>
        internal static string ProductDataCheckingProcess {
            get {
                return ResourceManager.GetString("ProductDataCheckingProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règles de remises produits: {0}.
        /// </summary>
        internal static string ProductDiscountRulesUploadCount {
            get {
                return ResourceManager.GetString("ProductDiscountRulesUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facettes: {0}.
        /// </summary>
        internal static string ProductFacetCount {
            get {
                return ResourceManager.GetString("ProductFacetCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits de gamme supérieure: {0}.
        /// </summary>
        internal static string ProductHigherEndItemCount {
            get {
                return ResourceManager.GetString("ProductHigherEndItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits liés à vérifier: {0}.
        /// </summary>
        internal static string ProductLinkedItemToCheckCount {
            get {
                return ResourceManager.GetString("ProductLinkedItemToCheckCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits de gamme inférieure: {0}.
        /// </summary>
        internal static string ProductLowerEndItemCount {
            get {
                return ResourceManager.GetString("ProductLowerEndItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits associés: {0}.
        /// </summary>
        internal static string ProductRelatedItemCount {
            get {
                return ResourceManager.GetString("ProductRelatedItemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits associés au produit: {0}.
        /// </summary>
        internal static string ProductRelatedItemOfCount {
            get {
                return ResourceManager.GetString("ProductRelatedItemOfCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liens externes: {0}.
        /// </summary>
        internal static string ProductRemoteURLCount {
            get {
                return ResourceManager.GetString("ProductRemoteURLCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits et produits associés à mettre en ligne.
        /// </summary>
        internal static string ProductsAndRelatedItemsToUpload {
            get {
                return ResourceManager.GetString("ProductsAndRelatedItemsToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Produits.
        /// </summary>
        internal static string ProductsImport {
            get {
                return ResourceManager.GetString("ProductsImport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits importés.
        /// </summary>
        internal static string ProductsImported {
            get {
                return ResourceManager.GetString("ProductsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des produits en cours....
        /// </summary>
        internal static string ProductsImportInProgress {
            get {
                return ResourceManager.GetString("ProductsImportInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits liés: {0}.
        /// </summary>
        internal static string ProductsLinkedItemUploadCount {
            get {
                return ResourceManager.GetString("ProductsLinkedItemUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Grilles de prix produits: {0}.
        /// </summary>
        internal static string ProductsPackagingUploadCount {
            get {
                return ResourceManager.GetString("ProductsPackagingUploadCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des stocks des produits en cours....
        /// </summary>
        internal static string ProductStocksImportInProgress {
            get {
                return ResourceManager.GetString("ProductStocksImportInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits à mettre en ligne.
        /// </summary>
        internal static string ProductsToUpload {
            get {
                return ResourceManager.GetString("ProductsToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits: {0} téléchargés.
        /// </summary>
        internal static string ProductsUploadCount {
            get {
                return ResourceManager.GetString("ProductsUploadCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des produits en cours....
        /// </summary>
        internal static string ProductsUploadInProgress {
            get {
                return ResourceManager.GetString("ProductsUploadInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de TVA.
        /// </summary>
        internal static string ProductTaxClass {
            get {
                return ResourceManager.GetString("ProductTaxClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de TVA: {0} mis à jour.
        /// </summary>
        internal static string ProductTaxClassCount {
            get {
                return ResourceManager.GetString("ProductTaxClassCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attributs: {0}.
        /// </summary>
        internal static string ProductTextAttributeCount {
            get {
                return ResourceManager.GetString("ProductTextAttributeCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits à vérifier: {0}.
        /// </summary>
        internal static string ProductToCheckCount {
            get {
                return ResourceManager.GetString("ProductToCheckCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les deux.
        /// </summary>
        internal static string ProductType_All {
            get {
                return ResourceManager.GetString("ProductType_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produit.
        /// </summary>
        internal static string ProductType_Simple {
            get {
                return ResourceManager.GetString("ProductType_Simple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produit avec options.
        /// </summary>
        internal static string ProductType_WithOptions {
            get {
                return ResourceManager.GetString("ProductType_WithOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ventes croisées et montantes: {0}.
        /// </summary>
        internal static string ProductUpCrossSellingUploadCount {
            get {
                return ResourceManager.GetString("ProductUpCrossSellingUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produit mis à jour dans Valnetia.
        /// </summary>
        internal static string ProductUpdated {
            get {
                return ResourceManager.GetString("ProductUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits à mettre à jour dans Valnetia.
        /// </summary>
        internal static string ProdutcsToUpdate {
            get {
                return ResourceManager.GetString("ProdutcsToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité.
        /// </summary>
        internal static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devis: Aucun.
        /// </summary>
        internal static string Quotations {
            get {
                return ResourceManager.GetString("Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement des devis en cours.
        /// </summary>
        internal static string QuotationsDownloadInProgress {
            get {
                return ResourceManager.GetString("QuotationsDownloadInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des devis en cours.
        /// </summary>
        internal static string QuotationsExportInProgress {
            get {
                return ResourceManager.GetString("QuotationsExportInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Source du devis.
        /// </summary>
        internal static string QuotationSource {
            get {
                return ResourceManager.GetString("QuotationSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devis à télécharger.
        /// </summary>
        internal static string QuotationsToDownload {
            get {
                return ResourceManager.GetString("QuotationsToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devis à mettre en ligne.
        /// </summary>
        internal static string QuotationsToExport {
            get {
                return ResourceManager.GetString("QuotationsToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données sélectionnées.
        /// </summary>
        internal static string RecordsToDelete {
            get {
                return ResourceManager.GetString("RecordsToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrements à mettre à jour.
        /// </summary>
        internal static string RecordsToUpdate {
            get {
                return ResourceManager.GetString("RecordsToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réinstaller l&apos;application.
        /// </summary>
        internal static string ReInstallApplication {
            get {
                return ResourceManager.GetString("ReInstallApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits associés.
        /// </summary>
        internal static string RelatedItems {
            get {
                return ResourceManager.GetString("RelatedItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réinitialiser la base de donnée.
        /// </summary>
        internal static string ResetDatabase {
            get {
                return ResourceManager.GetString("ResetDatabase", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réinitialisation des champs produits en cours....
        /// </summary>
        internal static string ResetitngProductFieldsProcess {
            get {
                return ResourceManager.GetString("ResetitngProductFieldsProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention cette action effacera vos ressources de paramétrage relative à la transformation des images..
        /// </summary>
        internal static string ResetSettingsTransformationImages {
            get {
                return ResourceManager.GetString("ResetSettingsTransformationImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redimensionnement des images.
        /// </summary>
        internal static string Resizing {
            get {
                return ResourceManager.GetString("Resizing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redimensionnement&lt;br&gt;Les images sont redimensionnées largeur/hauteur.
        /// </summary>
        internal static string Resizing_ {
            get {
                return ResourceManager.GetString("Resizing_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur/Hauteur (en pixels).
        /// </summary>
        internal static string Resizing__ {
            get {
                return ResourceManager.GetString("Resizing__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redémarrage.
        /// </summary>
        internal static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrage de l&apos;application en cours....
        /// </summary>
        internal static string RestartingDataPlug {
            get {
                return ResourceManager.GetString("RestartingDataPlug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Restore terminée.
        /// </summary>
        internal static string RestoreDone {
            get {
                return ResourceManager.GetString("RestoreDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention les fichiers Scheduler et DataPlug.sdf ont été supprimés, l&apos;application va redémarrer..
        /// </summary>
        internal static string RestoreFileDeleted {
            get {
                return ResourceManager.GetString("RestoreFileDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à les fichiers Scheduler et DataPlug.sdf ont été supprimés, l&apos;application va redémarrer.
        /// </summary>
        internal static string RestoreFileDeletedUserState {
            get {
                return ResourceManager.GetString("RestoreFileDeletedUserState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Restore du fichier.
        /// </summary>
        internal static string RestoreInProgress {
            get {
                return ResourceManager.GetString("RestoreInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de scheduler, Il y un probleme avec le fichier Scheduler3.l4j.. 
        ///Vérifier si vous avez des DLL manquantes avec ce lien &lt;a href=&quot;#&quot; style=&quot;color: #F4640E; font-size: 15px;font-weight:bold;&quot;&gt;Visit Website&lt;/a&gt;..
        /// </summary>
        internal static string RestoreNoScheduler {
            get {
                return ResourceManager.GetString("RestoreNoScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affichage de la boite de dialogue d&apos;authentification à Valnetia.
        /// </summary>
        internal static string RetryAuthentication {
            get {
                return ResourceManager.GetString("RetryAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer en tant qu&apos;administrateur.
        /// </summary>
        internal static string RunAsAdmin {
            get {
                return ResourceManager.GetString("RunAsAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte(s) créé(s).
        /// </summary>
        internal static string SageAccountCreated {
            get {
                return ResourceManager.GetString("SageAccountCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte(s) introuvable(s): {0}.&lt;br&gt; Vérifier que les comptes existent dans Sage ou, bien la concordance des codes comptes dans les paramétrages.
        /// </summary>
        internal static string SageAccountNotFound {
            get {
                return ResourceManager.GetString("SageAccountNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte {0}-{1}.
        /// </summary>
        internal static string SageAccountPrefix {
            get {
                return ResourceManager.GetString("SageAccountPrefix", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&quot;color: #008DC6; font-size: 20px; letter-spacing:2px&quot;&gt;&lt;strong&gt;CONNECTEUR SAGE 50 (v. R30.200)&lt;/strong&gt;&lt;/span&gt;.
        /// </summary>
        internal static string SageBOB50 {
            get {
                return ResourceManager.GetString("SageBOB50", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configuration QuickConnect Sage 50.
        /// </summary>
        internal static string SageConfiguration {
            get {
                return ResourceManager.GetString("SageConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Connector &amp; Lecture SQL.
        /// </summary>
        internal static string SageConnectorSQLRead {
            get {
                return ResourceManager.GetString("SageConnectorSQLRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import commandes: Exécution de la procédure import des commandes en cours....
        /// </summary>
        internal static string SageExcuteExportProcedure {
            get {
                return ResourceManager.GetString("SageExcuteExportProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Execution de la procédure d&apos;importation des produits en cours....
        /// </summary>
        internal static string SageExcuteImportProductsProcedure {
            get {
                return ResourceManager.GetString("SageExcuteImportProductsProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Execution de la procedure d&apos;importation des utilisateurs.
        /// </summary>
        internal static string SageExcuteImportUsersProcedure {
            get {
                return ResourceManager.GetString("SageExcuteImportUsersProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Facturaplus connecteur actif.
        /// </summary>
        internal static string SageFacturaPlusConnectorActive {
            get {
                return ResourceManager.GetString("SageFacturaPlusConnectorActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Facturaplus Pedidos.
        /// </summary>
        internal static string SageFacturaPlusPedidos {
            get {
                return ResourceManager.GetString("SageFacturaPlusPedidos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Facturaplus: Articles ().
        /// </summary>
        internal static string SageFilterData {
            get {
                return ResourceManager.GetString("SageFilterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appelé à partir d&apos;un bouton de raccourcis.
        /// </summary>
        internal static string SageFilterFrom {
            get {
                return ResourceManager.GetString("SageFilterFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;span style=&quot;color: #008DC6; font-size: 20px; letter-spacing:2px&quot;&gt;&lt;strong&gt;CONNECTEUR SAGE 100 (v. R30.200)&lt;/strong&gt;&lt;/span&gt;.
        /// </summary>
        internal static string SageFRBOL100Connector {
            get {
                return ResourceManager.GetString("SageFRBOL100Connector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface S_Babel V02 V11.0.
        /// </summary>
        internal static string SageFRBOL30Connector {
            get {
                return ResourceManager.GetString("SageFRBOL30Connector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import produits Sage.
        /// </summary>
        internal static string SageImportProductTaskClient {
            get {
                return ResourceManager.GetString("SageImportProductTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import utilisateurs Sage.
        /// </summary>
        internal static string SageImportUserTaskClient {
            get {
                return ResourceManager.GetString("SageImportUserTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insertion compte dans Module Comptable:.
        /// </summary>
        internal static string SageInsertAccount {
            get {
                return ResourceManager.GetString("SageInsertAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insertion liste des categories: {0}.
        /// </summary>
        internal static string SageInsertCategoryItems {
            get {
                return ResourceManager.GetString("SageInsertCategoryItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insertion entête d&apos;une commande dans Gescom:.
        /// </summary>
        internal static string SageInsertDocHeader {
            get {
                return ResourceManager.GetString("SageInsertDocHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insertion lignes de document dans Gescom:.
        /// </summary>
        internal static string SageInsertDocLines {
            get {
                return ResourceManager.GetString("SageInsertDocLines", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insertion règlement dans Gescom:.
        /// </summary>
        internal static string SageInsertDocPayment {
            get {
                return ResourceManager.GetString("SageInsertDocPayment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insertion produits dans Module Commercial:.
        /// </summary>
        internal static string SageInsertItem {
            get {
                return ResourceManager.GetString("SageInsertItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des commandes en cours dans Sage....
        /// </summary>
        internal static string SageInsertOrdersProcess {
            get {
                return ResourceManager.GetString("SageInsertOrdersProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export commandes.
        /// </summary>
        internal static string SageInsertOrdersTaskClient {
            get {
                return ResourceManager.GetString("SageInsertOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptes instantanées.
        /// </summary>
        internal static string SageInstantAccountsMenuItem {
            get {
                return ResourceManager.GetString("SageInstantAccountsMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie(s) article crée(s) dans Sage:.
        /// </summary>
        internal static string SageItemCategoryCreated {
            get {
                return ResourceManager.GetString("SageItemCategoryCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie {0}-{1}.
        /// </summary>
        internal static string SageItemCategorytPrefix {
            get {
                return ResourceManager.GetString("SageItemCategorytPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code de l&apos;article ne doit pas dépasser 18 caractères.
        /// </summary>
        internal static string SageItemCodeTooLong {
            get {
                return ResourceManager.GetString("SageItemCodeTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article(s) crée(s) dans Sage:.
        /// </summary>
        internal static string SageItemCreated {
            get {
                return ResourceManager.GetString("SageItemCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article {0} non crée dans Sage, Le code de l&apos;article ne doit pas contenir des caractéres spéciaux ou accentués.
        /// </summary>
        internal static string SageItemInvalidCode {
            get {
                return ResourceManager.GetString("SageItemInvalidCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article {0}-EAN.
        /// </summary>
        internal static string SageItemPrefix {
            get {
                return ResourceManager.GetString("SageItemPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Murano.
        /// </summary>
        internal static string SageMurano {
            get {
                return ResourceManager.GetString("SageMurano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Murano connecteur actif.
        /// </summary>
        internal static string SageMuranoConnectorActive {
            get {
                return ResourceManager.GetString("SageMuranoConnectorActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Murano Online(LOQ).
        /// </summary>
        internal static string SageMuranoOnlineConnector {
            get {
                return ResourceManager.GetString("SageMuranoOnlineConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement de la version de Sage 100 Open Model terminé.
        /// </summary>
        internal static string SageOM100DownloadFinish {
            get {
                return ResourceManager.GetString("SageOM100DownloadFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement de la version de Sage 100 Open Model en cours....
        /// </summary>
        internal static string SageOM100DownloadInProgress {
            get {
                return ResourceManager.GetString("SageOM100DownloadInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;exécutable de Sage BOR 100 n&apos;existe pas au chemin spécifié. Veuillez modifier le chemin de l&apos;exécutable !.
        /// </summary>
        internal static string SageOM100ExecutableNotExist {
            get {
                return ResourceManager.GetString("SageOM100ExecutableNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;installation de Sage 100 Open Model a bien été annulée ou a échouée....
        /// </summary>
        internal static string SageOM100InstallationCancelledOrFailed {
            get {
                return ResourceManager.GetString("SageOM100InstallationCancelledOrFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Installation de la version 2020 de Sage 100 en cours....
        /// </summary>
        internal static string SageOM100InstallationInProgress {
            get {
                return ResourceManager.GetString("SageOM100InstallationInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage 100 n&apos;est pas installé sur cette machine. Souhaitez-vous télécharger et installer automatiquement Sage 100 dans la version nécessaire pour utiliser Data Plug ?.
        /// </summary>
        internal static string SageOM100NotInstalled {
            get {
                return ResourceManager.GetString("SageOM100NotInstalled", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Checker l&apos;installation sur Sage 100.
        /// </summary>
        internal static string SageOM100Title {
            get {
                return ResourceManager.GetString("SageOM100Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;URL pour le téléchargement de Sage 100 n&apos;est pas valide. Veuillez vérifier l&apos;url..
        /// </summary>
        internal static string SageOM100UrlNotValid {
            get {
                return ResourceManager.GetString("SageOM100UrlNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes crée(s) dans Sage:.
        /// </summary>
        internal static string SageOrderCreated {
            get {
                return ResourceManager.GetString("SageOrderCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import Produits Sage.
        /// </summary>
        internal static string SageProductsImport {
            get {
                return ResourceManager.GetString("SageProductsImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne libre {0}-Taxe sur prduit.
        /// </summary>
        internal static string SageProductTaxRate {
            get {
                return ResourceManager.GetString("SageProductTaxRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Release: Version.
        /// </summary>
        internal static string SageRelease {
            get {
                return ResourceManager.GetString("SageRelease", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Problème détecté pour les paramétres produits : veuillez contacter le support Valnetia.
        /// </summary>
        internal static string SageSettingsProductsProblem {
            get {
                return ResourceManager.GetString("SageSettingsProductsProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pb détecté pour les paramétres User(uniquement version Dev): Date Export Sage antérieur ou supérieur à date export Valnetia. Reset à la date du jour.
        /// </summary>
        internal static string SageSettingsUsersProblem {
            get {
                return ResourceManager.GetString("SageSettingsUsersProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de port ajouté.
        /// </summary>
        internal static string SageShippingItemCreated {
            get {
                return ResourceManager.GetString("SageShippingItemCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de données Sage invalide ou inexistant..
        /// </summary>
        internal static string SageSQLDataBaseInvalid {
            get {
                return ResourceManager.GetString("SageSQLDataBaseInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import utilisateurs Sage.
        /// </summary>
        internal static string SageUsersImport {
            get {
                return ResourceManager.GetString("SageUsersImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exportation des commandes Open Script en cours....
        /// </summary>
        internal static string SalesOrderExport {
            get {
                return ResourceManager.GetString("SalesOrderExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes.
        /// </summary>
        internal static string SalesOrders {
            get {
                return ResourceManager.GetString("SalesOrders", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des commandes non terminées.
        /// </summary>
        internal static string SalesOrdersProgressStatesToUpload {
            get {
                return ResourceManager.GetString("SalesOrdersProgressStatesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes non terminées: {0}.
        /// </summary>
        internal static string SalesOrdersProgressStatesUploadCount {
            get {
                return ResourceManager.GetString("SalesOrdersProgressStatesUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes à vérifier: {0}.
        /// </summary>
        internal static string SalesOrdersToCheckCount {
            get {
                return ResourceManager.GetString("SalesOrdersToCheckCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes à télécharger.
        /// </summary>
        internal static string SalesOrdersToDownload {
            get {
                return ResourceManager.GetString("SalesOrdersToDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes à mettre en ligne.
        /// </summary>
        internal static string SalesOrdersToExport {
            get {
                return ResourceManager.GetString("SalesOrdersToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes à uploader.
        /// </summary>
        internal static string SalesOrdersToUpload {
            get {
                return ResourceManager.GetString("SalesOrdersToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Repr&#233;sentants de commerciaux: {0}.
        /// </summary>
        internal static string SalesRepUploadCount {
            get {
                return ResourceManager.GetString("SalesRepUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à scheduler.
        /// </summary>
        internal static string Scheduler {
            get {
                return ResourceManager.GetString("Scheduler", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tâches automatiques actives.
        /// </summary>
        internal static string SchedulerActiveTask {
            get {
                return ResourceManager.GetString("SchedulerActiveTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétres enregistrés.
        /// </summary>
        internal static string SchedulerParametersSaved {
            get {
                return ResourceManager.GetString("SchedulerParametersSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relancer la tâche.
        /// </summary>
        internal static string SchedulerRestartTask {
            get {
                return ResourceManager.GetString("SchedulerRestartTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêter la tâche.
        /// </summary>
        internal static string SchedulerStopTask {
            get {
                return ResourceManager.GetString("SchedulerStopTask", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deuxième.
        /// </summary>
        internal static string SecondPlace {
            get {
                return ResourceManager.GetString("SecondPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affectation du connecteur démo pour les tests.
        /// </summary>
        internal static string SelectionDemoConnector {
            get {
                return ResourceManager.GetString("SelectionDemoConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;br&gt; &lt;br&gt;Erreur lors de la sérialisation: envoyer le fichier suivant au support pour analyse.
        /// </summary>
        internal static string SerializeError {
            get {
                return ResourceManager.GetString("SerializeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Renseigner le répertoire des données DANEA.
        /// </summary>
        internal static string SetDaneaDataFloder {
            get {
                return ResourceManager.GetString("SetDaneaDataFloder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Renseigner le répertoire des commandes DANEA.
        /// </summary>
        internal static string SetDaneaExchangeOrdersFolder {
            get {
                return ResourceManager.GetString("SetDaneaExchangeOrdersFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses de livraisons.
        /// </summary>
        internal static string ShippingAddresses {
            get {
                return ResourceManager.GetString("ShippingAddresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de port TVA.
        /// </summary>
        internal static string ShippingPriceVATExcluded {
            get {
                return ResourceManager.GetString("ShippingPriceVATExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de port HT.
        /// </summary>
        internal static string ShippingPriceVATIncluded {
            get {
                return ResourceManager.GetString("ShippingPriceVATIncluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais de port TTC.
        /// </summary>
        internal static string ShippingTaxDetails {
            get {
                return ResourceManager.GetString("ShippingTaxDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention Bien vérifier que le type de transfert port soit du même calcul TTC ou HT entre Valnetia et l&apos;ERP (Type de calcul ERP / Tax Rate Engine a des paramétrages incohérent car Sage/ERP n&apos;est pas configuré avec le mode export global HT ).
        /// </summary>
        internal static string ShippingTypeNotMapped {
            get {
                return ResourceManager.GetString("ShippingTypeNotMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cet identifiant est déjà utilisé sur une application différente, si vous pensez que cela est une erreur merci de contacter votre DataProvider..
        /// </summary>
        internal static string SiteAlreadyUsedByDataPlug {
            get {
                return ResourceManager.GetString("SiteAlreadyUsedByDataPlug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion  Non établie.
        /// </summary>
        internal static string SQLConnectionFailed {
            get {
                return ResourceManager.GetString("SQLConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Authentification SQL Server.
        /// </summary>
        internal static string SQLServerAuthentication {
            get {
                return ResourceManager.GetString("SQLServerAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Authentification Windows.
        /// </summary>
        internal static string SQLWindowsAuthentication {
            get {
                return ResourceManager.GetString("SQLWindowsAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de début ne peut être supérieure à la date actuelle !.
        /// </summary>
        internal static string StartDateGreaterThanEndDate {
            get {
                return ResourceManager.GetString("StartDateGreaterThanEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La date de début ne peut être définit à la date du jour.
        /// </summary>
        internal static string StartDateMinimum {
            get {
                return ResourceManager.GetString("StartDateMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commence par.
        /// </summary>
        internal static string StartWith {
            get {
                return ResourceManager.GetString("StartWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;état.
        /// </summary>
        internal static string StateCode {
            get {
                return ResourceManager.GetString("StateCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caché.
        /// </summary>
        internal static string StateHide {
            get {
                return ResourceManager.GetString("StateHide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de l&apos;état.
        /// </summary>
        internal static string StateName {
            get {
                return ResourceManager.GetString("StateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Élément publié.
        /// </summary>
        internal static string StatePublishElementComplete {
            get {
                return ResourceManager.GetString("StatePublishElementComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Élément publié en aperçu.
        /// </summary>
        internal static string StatePublishInPreview {
            get {
                return ResourceManager.GetString("StatePublishInPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Texte.
        /// </summary>
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant HT Remisé.
        /// </summary>
        internal static string SubTotalDiscountedVATExcluded {
            get {
                return ResourceManager.GetString("SubTotalDiscountedVATExcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant TTC Remisé.
        /// </summary>
        internal static string SubTotalDiscountedVATIncluded {
            get {
                return ResourceManager.GetString("SubTotalDiscountedVATIncluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant HT.
        /// </summary>
        internal static string SubTotalVATExcluded {
            get {
                return ResourceManager.GetString("SubTotalVATExcluded", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant TTC.
        /// </summary>
        internal static string SubTotalVATIncluded {
            get {
                return ResourceManager.GetString("SubTotalVATIncluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion réussie &lt;br&gt;Vous êtes connecté avec succés !.
        /// </summary>
        internal static string SuccessfulConnection {
            get {
                return ResourceManager.GetString("SuccessfulConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suffixe.
        /// </summary>
        internal static string Suffix {
            get {
                return ResourceManager.GetString("Suffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La taille de l&apos;image à transmettre à Valnetia doit peser moins de 2Mo.
        /// </summary>
        internal static string SuffixDescription {
            get {
                return ResourceManager.GetString("SuffixDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation des images avant d&apos;envoyer les produits.
        /// </summary>
        internal static string SynchronizingImageBeforeProduct {
            get {
                return ResourceManager.GetString("SynchronizingImageBeforeProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le processus de téléchargement a été annulé car il y avait trop d&apos;erreurs pendant le processus de téléchargement, veuillez contacter votre developpeur.
        /// </summary>
        internal static string TaskCanceled {
            get {
                return ResourceManager.GetString("TaskCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;écriture du fichier de log historique, le fichier est trop lourd.
        /// </summary>
        internal static string TaskLogTooLarge {
            get {
                return ResourceManager.GetString("TaskLogTooLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les tâches sont en cours d&apos;exécution, merci de patienter pendant l&apos;import des articles.
        /// </summary>
        internal static string TaskRunning {
            get {
                return ResourceManager.GetString("TaskRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valnetia Market Place Mirakl.
        /// </summary>
        internal static string TasksSupported {
            get {
                return ResourceManager.GetString("TasksSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt du process manuel en cours....
        /// </summary>
        internal static string TaskStopping {
            get {
                return ResourceManager.GetString("TaskStopping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tâche manuelle en cours....
        /// </summary>
        internal static string TaskWorkingOnProgress {
            get {
                return ResourceManager.GetString("TaskWorkingOnProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taxe.
        /// </summary>
        internal static string Tax {
            get {
                return ResourceManager.GetString("Tax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la taxe.
        /// </summary>
        internal static string TaxAmount {
            get {
                return ResourceManager.GetString("TaxAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moteur des taxes mises à jour.
        /// </summary>
        internal static string TaxEngineToUpdate {
            get {
                return ResourceManager.GetString("TaxEngineToUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la taxe.
        /// </summary>
        internal static string TaxName {
            get {
                return ResourceManager.GetString("TaxName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de la taxe.
        /// </summary>
        internal static string TaxRate {
            get {
                return ResourceManager.GetString("TaxRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID du taux.
        /// </summary>
        internal static string TaxRateExternalID {
            get {
                return ResourceManager.GetString("TaxRateExternalID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de TVA: Aucun.
        /// </summary>
        internal static string TaxRates {
            get {
                return ResourceManager.GetString("TaxRates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de TVA: {0} mis à jour.
        /// </summary>
        internal static string TaxRatesCount {
            get {
                return ResourceManager.GetString("TaxRatesCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle de taxes de la liste: 
        ///Permet de lier un montant de taxe au Type de Règle de taxes souhaité.
        /// </summary>
        internal static string TaxRule {
            get {
                return ResourceManager.GetString("TaxRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce nom de règle d&apos;impôt existe déjà, choisissez un autre.
        /// </summary>
        internal static string TaxRuleNameAlreadyExists {
            get {
                return ResourceManager.GetString("TaxRuleNameAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle de taxes.
        /// </summary>
        internal static string TaxRules {
            get {
                return ResourceManager.GetString("TaxRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle de taxes: Aucun.
        /// </summary>
        internal static string TaxRulesCount {
            get {
                return ResourceManager.GetString("TaxRulesCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Troisième.
        /// </summary>
        internal static string ThirdPlace {
            get {
                return ResourceManager.GetString("ThirdPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string ThreadException_Error {
            get {
                return ResourceManager.GetString("ThreadException_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Miniature.
        /// </summary>
        internal static string ThumbnailDescription {
            get {
                return ResourceManager.GetString("ThumbnailDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de pixels de la miniature. Si 0, il est désactivé.
        /// </summary>
        internal static string ThumbnailImage {
            get {
                return ResourceManager.GetString("ThumbnailImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _thumb.
        /// </summary>
        internal static string ThumbnailImage_Suffix {
            get {
                return ResourceManager.GetString("ThumbnailImage_Suffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mr.
        /// </summary>
        internal static string TitleMr {
            get {
                return ResourceManager.GetString("TitleMr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à M..
        /// </summary>
        internal static string TitleMr1 {
            get {
                return ResourceManager.GetString("TitleMr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mrs.
        /// </summary>
        internal static string TitleMrs {
            get {
                return ResourceManager.GetString("TitleMrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mme.
        /// </summary>
        internal static string TitleMrs1 {
            get {
                return ResourceManager.GetString("TitleMrs1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ms.
        /// </summary>
        internal static string TitleMs {
            get {
                return ResourceManager.GetString("TitleMs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mlle.
        /// </summary>
        internal static string TitleMs1 {
            get {
                return ResourceManager.GetString("TitleMs1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclure.
        /// </summary>
        internal static string ToExclude {
            get {
                return ResourceManager.GetString("ToExclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Token Partenaire vide.
        /// </summary>
        internal static string TokenEmpty {
            get {
                return ResourceManager.GetString("TokenEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte non autorisé. Vérifiez: {0}.
        /// </summary>
        internal static string UnauthorizedAccount {
            get {
                return ResourceManager.GetString("UnauthorizedAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désintaller Sage 100.
        /// </summary>
        internal static string UninstallSageOM {
            get {
                return ResourceManager.GetString("UninstallSageOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déchargement du connecteur.
        /// </summary>
        internal static string UnLoadingPlugInForMainQuickConnect {
            get {
                return ResourceManager.GetString("UnLoadingPlugInForMainQuickConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour base de données.
        /// </summary>
        internal static string UpdateDatabase {
            get {
                return ResourceManager.GetString("UpdateDatabase", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour du DataPlug.
        /// </summary>
        internal static string UpdateDataPlug {
            get {
                return ResourceManager.GetString("UpdateDataPlug", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des règles de remises en cours....
        /// </summary>
        internal static string UpdateDiscountRuleProcessInProgress {
            get {
                return ResourceManager.GetString("UpdateDiscountRuleProcessInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous les enregistrements mis à jour!.
        /// </summary>
        internal static string UpdatedRecords {
            get {
                return ResourceManager.GetString("UpdatedRecords", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des commandes exportées.
        /// </summary>
        internal static string UpdateSalesOrderProgressState {
            get {
                return ResourceManager.GetString("UpdateSalesOrderProgressState", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour de la base de donnée.
        /// </summary>
        internal static string UpdatingDatabase {
            get {
                return ResourceManager.GetString("UpdatingDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des images en cours....
        /// </summary>
        internal static string UpdatingImageProcess {
            get {
                return ResourceManager.GetString("UpdatingImageProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour modèle de paiement 5 commandes.
        /// </summary>
        internal static string UpdatingPaymentModel {
            get {
                return ResourceManager.GetString("UpdatingPaymentModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour table des prix des lots en cours....
        /// </summary>
        internal static string UpdatingProductPricesTable {
            get {
                return ResourceManager.GetString("UpdatingProductPricesTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des produits en cours....
        /// </summary>
        internal static string UpdatingProductProcess {
            get {
                return ResourceManager.GetString("UpdatingProductProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour table de produits en cours....
        /// </summary>
        internal static string UpdatingProductTable {
            get {
                return ResourceManager.GetString("UpdatingProductTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonction Sage FR: Mise à jour des paramétres Comptes.
        /// </summary>
        internal static string UpdatingSageFRSettings {
            get {
                return ResourceManager.GetString("UpdatingSageFRSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour table de synchronisation en cours....
        /// </summary>
        internal static string UpdatingSyncTable {
            get {
                return ResourceManager.GetString("UpdatingSyncTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour table en cours....
        /// </summary>
        internal static string UpdatingTable {
            get {
                return ResourceManager.GetString("UpdatingTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des paramètres d&apos;une tâche...
        /// </summary>
        internal static string UpdatingTaskSettings {
            get {
                return ResourceManager.GetString("UpdatingTaskSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des utilisateurs en cours....
        /// </summary>
        internal static string UpdatingUserProcess {
            get {
                return ResourceManager.GetString("UpdatingUserProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tout.
        /// </summary>
        internal static string UploadAll {
            get {
                return ResourceManager.GetString("UploadAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des règles de remises produit en cours....
        /// </summary>
        internal static string UploadDiscountRuleProcessInProgress {
            get {
                return ResourceManager.GetString("UploadDiscountRuleProcessInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles de vente croisée: {0}.
        /// </summary>
        internal static string UploadedCrossSellItems {
            get {
                return ResourceManager.GetString("UploadedCrossSellItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits de gamme supérieure: {0}.
        /// </summary>
        internal static string UploadedHigherEndItems {
            get {
                return ResourceManager.GetString("UploadedHigherEndItems", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images: {0}.
        /// </summary>
        internal static string UploadedImages {
            get {
                return ResourceManager.GetString("UploadedImages", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits de gamme inférieure: {0}.
        /// </summary>
        internal static string UploadedLowerEndItems {
            get {
                return ResourceManager.GetString("UploadedLowerEndItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits: {0}.
        /// </summary>
        internal static string UploadedProducts {
            get {
                return ResourceManager.GetString("UploadedProducts", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles de vente montante: {0}.
        /// </summary>
        internal static string UploadedUpSellItems {
            get {
                return ResourceManager.GetString("UploadedUpSellItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs: {0}.
        /// </summary>
        internal static string UploadedUsers {
            get {
                return ResourceManager.GetString("UploadedUsers", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi de toutes les données en cours....
        /// </summary>
        internal static string UploadingAllDataProcess {
            get {
                return ResourceManager.GetString("UploadingAllDataProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des règles de remises en cours....
        /// </summary>
        internal static string UploadingDiscountRuleProcess {
            get {
                return ResourceManager.GetString("UploadingDiscountRuleProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des règles de remises en cours....
        /// </summary>
        internal static string UploadingDiscountRulesProcess {
            get {
                return ResourceManager.GetString("UploadingDiscountRulesProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des images en cours....
        /// </summary>
        internal static string UploadingImagesProcess {
            get {
                return ResourceManager.GetString("UploadingImagesProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des images.
        /// </summary>
        internal static string UploadingImagesTaskClient {
            get {
                return ResourceManager.GetString("UploadingImagesTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des produits en cours....
        /// </summary>
        internal static string UploadingProductsProcess {
            get {
                return ResourceManager.GetString("UploadingProductsProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des produits.
        /// </summary>
        internal static string UploadingProductsTaskClient {
            get {
                return ResourceManager.GetString("UploadingProductsTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des commandes en cours....
        /// </summary>
        internal static string UploadingSalesOrderProgressStateProcess {
            get {
                return ResourceManager.GetString("UploadingSalesOrderProgressStateProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des commerciaux en cours....
        /// </summary>
        internal static string UploadingSalesRepProcess {
            get {
                return ResourceManager.GetString("UploadingSalesRepProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des adresses de livraison des utilisateurs en cours....
        /// </summary>
        internal static string UploadingUserAddressesProcess {
            get {
                return ResourceManager.GetString("UploadingUserAddressesProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des utilisateurs en cours....
        /// </summary>
        internal static string UploadingUsersProcess {
            get {
                return ResourceManager.GetString("UploadingUsersProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des utilisateurs.
        /// </summary>
        internal static string UploadingUsersTaskClient {
            get {
                return ResourceManager.GetString("UploadingUsersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi des commandes.
        /// </summary>
        internal static string UploadOrdersProgressState {
            get {
                return ResourceManager.GetString("UploadOrdersProgressState", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des produits.
        /// </summary>
        internal static string UploadProducts {
            get {
                return ResourceManager.GetString("UploadProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Upload des utilisateurs.
        /// </summary>
        internal static string UploadUsers {
            get {
                return ResourceManager.GetString("UploadUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service d&apos;authentification.
        /// </summary>
        internal static string UrlAuthentication {
            get {
                return ResourceManager.GetString("UrlAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service Valnetia.
        /// </summary>
        internal static string UrlValnetia {
            get {
                return ResourceManager.GetString("UrlValnetia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION: Chemin de référence inutile, vos images seront uploadées au prochain démarrage de la tache IMAGES.
        /// </summary>
        internal static string UselessRefPath {
            get {
                return ResourceManager.GetString("UselessRefPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification des utilisateurs en cours....
        /// </summary>
        internal static string UserDataCheckingProcess {
            get {
                return ResourceManager.GetString("UserDataCheckingProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règles utilisateurs: {0}.
        /// </summary>
        internal static string UserDiscountRuleComputeModeSynchronizedCount {
            get {
                return ResourceManager.GetString("UserDiscountRuleComputeModeSynchronizedCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs non mis en ligne.
        /// </summary>
        internal static string UserNotUploaded {
            get {
                return ResourceManager.GetString("UserNotUploaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix lies produit: {0}.
        /// </summary>
        internal static string UserProductPakagingPriceUploadCount {
            get {
                return ResourceManager.GetString("UserProductPakagingPriceUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs.
        /// </summary>
        internal static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règles de remises utilisateurs et adresses utilisateurs à uploader.
        /// </summary>
        internal static string UsersAddressesDiscountRulesToUpload {
            get {
                return ResourceManager.GetString("UsersAddressesDiscountRulesToUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des Utilisateurs classiques et adresses utilisateurs.
        /// </summary>
        internal static string UsersAddressesImport {
            get {
                return ResourceManager.GetString("UsersAddressesImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses des utilisateurs: {0}.
        /// </summary>
        internal static string UsersAddressesImported {
            get {
                return ResourceManager.GetString("UsersAddressesImported", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses des utilisateurs à mettre à jour.
        /// </summary>
        internal static string UsersAddressesToUpdate {
            get {
                return ResourceManager.GetString("UsersAddressesToUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses mises à jour.
        /// </summary>
        internal static string UsersAddressesUpdated {
            get {
                return ResourceManager.GetString("UsersAddressesUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses des utilisateurs: {0} téléchargés.
        /// </summary>
        internal static string UsersAddressesUploadCount {
            get {
                return ResourceManager.GetString("UsersAddressesUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à uniquement les utilisateurs et les adresses de livraison de ces utilisateurs sont envoyés et non-renouvelés.
        /// </summary>
        internal static string UsersDiscountRulesAddressesToUpload {
            get {
                return ResourceManager.GetString("UsersDiscountRulesAddressesToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règles de remises utilisateurs: {0}.
        /// </summary>
        internal static string UsersDiscountRulesUploadCount {
            get {
                return ResourceManager.GetString("UsersDiscountRulesUploadCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} utilisateur(s) exporté(s).
        /// </summary>
        internal static string UsersExported {
            get {
                return ResourceManager.GetString("UsersExported", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des utilisateurs.
        /// </summary>
        internal static string UsersImport {
            get {
                return ResourceManager.GetString("UsersImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs: {0} importés.
        /// </summary>
        internal static string UsersImported {
            get {
                return ResourceManager.GetString("UsersImported", resourceCulture);
            }
        } 
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses de livraison des utilisateurs à uploader.
        /// </summary>
        internal static string UsersShippingAddressesToUpload {
            get {
                return ResourceManager.GetString("UsersShippingAddressesToUpload", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs à mettre à jour.
        /// </summary>
        internal static string UsersToUpload {
            get {
                return ResourceManager.GetString("UsersToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs: {0} téléchargés.
        /// </summary>
        internal static string UsersUploadCount {
            get {
                return ResourceManager.GetString("UsersUploadCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de TVA.
        /// </summary>
        internal static string UserTaxClass {
            get {
                return ResourceManager.GetString("UserTaxClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de TVA: {0} mis à jour.
        /// </summary>
        internal static string UserTaxClassCount {
            get {
                return ResourceManager.GetString("UserTaxClassCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs à vérifier: {0}.
        /// </summary>
        internal static string UserToCheckCount {
            get {
                return ResourceManager.GetString("UserToCheckCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur mis à jour dans Valnetia.
        /// </summary>
        internal static string UserUpdated {
            get {
                return ResourceManager.GetString("UserUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification du fichier backup.
        /// </summary>
        internal static string VerifyingBackupFile {
            get {
                return ResourceManager.GetString("VerifyingBackupFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visualiser le site Web.
        /// </summary>
        internal static string VisitWebsite {
            get {
                return ResourceManager.GetString("VisitWebsite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attente du service EBP.
        /// </summary>
        internal static string WaitingEBP {
            get {
                return ResourceManager.GetString("WaitingEBP", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avertissement.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminer.
        /// </summary>
        internal static string Wizard_Finish {
            get {
                return ResourceManager.GetString("Wizard_Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner le ou les colonnes qui utilisent le nom de fichier comme référentiel d&apos;images,  il faut que le fichier image contienne l&apos;identifiant de l&apos;article (SKU) et l&apos;identifiant optionnel (SKU &apos;_&apos; Identifiant(s) Optionnels).
        /// </summary>
        internal static string WizImagesFileListDescription {
            get {
                return ResourceManager.GetString("WizImagesFileListDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Colonne.
        /// </summary>
        internal static string WizImagesFileListTitle {
            get {
                return ResourceManager.GetString("WizImagesFileListTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _300x300.
        /// </summary>
        internal static string WrapBatchTransformationModes_SuffixLarge {
            get {
                return ResourceManager.GetString("WrapBatchTransformationModes_SuffixLarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _60x60.
        /// </summary>
        internal static string WrapBatchTransformationModes_SuffixMain {
            get {
                return ResourceManager.GetString("WrapBatchTransformationModes_SuffixMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à _60x60.
        /// </summary>
        internal static string WrapBatchTransformationModes_SuffixThumbnail {
            get {
                return ResourceManager.GetString("WrapBatchTransformationModes_SuffixThumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        internal static string WrapGlobal_Category {
            get {
                return ResourceManager.GetString("WrapGlobal_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fiche.
        /// </summary>
        internal static string WrapGlobal_Image {
            get {
                return ResourceManager.GetString("WrapGlobal_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création des images miniatures et de la grande image, et tailles en pixels. Utilisé pour l&apos;affichage dans les fiches produits..
        /// </summary>
        internal static string WrapGlobal_ImageDescription {
            get {
                return ResourceManager.GetString("WrapGlobal_ImageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avancés.
        /// </summary>
        internal static string WrapWatermarkerList_Category {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filigrane.
        /// </summary>
        internal static string WrapWatermarkerList_Image {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous pouvez mettre des filigranes verticaux au bas de l&apos;image et/ou des filigranes horizontaux en haut ou en bas des images.
        /// </summary>
        internal static string WrapWatermarkerList_ImageDescription {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_ImageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filigranes.
        /// </summary>
        internal static string WrapWatermarkerList_WaterMarkers {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_WaterMarkers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurez les paramètres de filigrane..
        /// </summary>
        internal static string WrapWatermarkerList_WaterMarkersDescription {
            get {
                return ResourceManager.GetString("WrapWatermarkerList_WaterMarkersDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre mot de passe est incorrect.
        /// </summary>
        internal static string WrongPassword {
            get {
                return ResourceManager.GetString("WrongPassword", resourceCulture);
            }
        }
    }
}
