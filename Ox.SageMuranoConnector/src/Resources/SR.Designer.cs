namespace Ox.SageMuranoConnector.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis relancez ResGen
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.SageMuranoConnector.Resources.SR", typeof(SR).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Planification des actions.
        /// </summary>
        internal static string ActionsScheduler {
            get {
                return ResourceManager.GetString("ActionsScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application déjà lancée.
        /// </summary>
        internal static string ApplicationIsActif_Caption {
            get {
                return ResourceManager.GetString("ApplicationIsActif_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un des lots contient des produits facturés ou des options facturées.
        /// </summary>
        internal static string BundleDecreasingActive {
            get {
                return ResourceManager.GetString("BundleDecreasingActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un des lots récupéré par l'import contient un produit à facturer.
        /// </summary>
        internal static string BundledItemDecreasingActive {
            get {
                return ResourceManager.GetString("BundledItemDecreasingActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un des lots récupéré par l&apos;import contient des produits ou des options non visibles.
        /// </summary>
        internal static string BundledItemsHidden {
            get {
                return ResourceManager.GetString("BundledItemsHidden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un des produits contenu dans un lot est promotionné.
        /// </summary>
        internal static string BundlePriceIncompatible {
            get {
                return ResourceManager.GetString("BundlePriceIncompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un des produit récupéré par l&apos;import n&apos;est pas pièce.
        /// </summary>
        internal static string BundleWithInvalidUnit {
            get {
                return ResourceManager.GetString("BundleWithInvalidUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un des lots récupéré par l&apos;import contient des options.
        /// </summary>
        internal static string BundleWithOptions {
            get {
                return ResourceManager.GetString("BundleWithOptions", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Peut créer un client si pas trouvé.
        /// </summary>
        internal static string CanCreateCustomer {
            get {
                return ResourceManager.GetString("CanCreateCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DataPlug - Article.
        /// </summary>
        internal static string ConnectorFilter_DataPlugProductEntity {
            get {
                return ResourceManager.GetString("ConnectorFilter_DataPlugProductEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DataPlug - Utilisateur.
        /// </summary>
        internal static string ConnectorFilter_DataPlugUserEntity {
            get {
                return ResourceManager.GetString("ConnectorFilter_DataPlugUserEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connecteur SageMurano.
        /// </summary>
        internal static string ConnectorSageMurano {
            get {
                return ResourceManager.GetString("ConnectorSageMurano", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contienne.
        /// </summary>
        internal static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préfixe du code client vide!.
        /// </summary>
        internal static string CustumerPrefixEmpty {
            get {
                return ResourceManager.GetString("CustumerPrefixEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login par défaut pour Sage.
        /// </summary>
        internal static string DefaulSageMuranoUser {
            get {
                return ResourceManager.GetString("DefaulSageMuranoUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe par défaut pour Sage.
        /// </summary>
        internal static string DefaulSageMuranoUserPassword {
            get {
                return ResourceManager.GetString("DefaulSageMuranoUserPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte par défaut vide!.
        /// </summary>
        internal static string DefaultAccountingRootNoEmpty {
            get {
                return ResourceManager.GetString("DefaultAccountingRootNoEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de TVA par défaut vide!.
        /// </summary>
        internal static string DefaultVATNumberEmpty {
            get {
                return ResourceManager.GetString("DefaultVATNumberEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse de livraison: pays ({0}) invalide {1}.
        /// </summary>
        internal static string DeliveryAddressInvalidCountryISOCode {
            get {
                return ResourceManager.GetString("DeliveryAddressInvalidCountryISOCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Priorité: 1].
        /// </summary>
        internal static string DiscountRulePriority1 {
            get {
                return ResourceManager.GetString("DiscountRulePriority1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Priorité: 2].
        /// </summary>
        internal static string DiscountRulePriority2 {
            get {
                return ResourceManager.GetString("DiscountRulePriority2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Priorité: 3].
        /// </summary>
        internal static string DiscountRulePriority3 {
            get {
                return ResourceManager.GetString("DiscountRulePriority3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Priorité: 4].
        /// </summary>
        internal static string DiscountRulePriority4 {
            get {
                return ResourceManager.GetString("DiscountRulePriority4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [Priorité: 5].
        /// </summary>
        internal static string DiscountRulePriority5 {
            get {
                return ResourceManager.GetString("DiscountRulePriority5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune ristourne trouvée dans Sage a supprimé.
        /// </summary>
        internal static string DiscountRulesToDelete {
            get {
                return ResourceManager.GetString("DiscountRulesToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ristourne pour les clients mise à jour.
        /// </summary>
        internal static string DiscountRulesUpdated {
            get {
                return ResourceManager.GetString("DiscountRulesUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Garer les commandes.
        /// </summary>
        internal static string DownLoadOrdersTaskClient {
            get {
                return ResourceManager.GetString("DownLoadOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Empêche la date de fin des règles de ristourne d&apos;être antérieur à la date de mise à jour..
        /// </summary>
        internal static string EndDatePriorStartDate {
            get {
                return ResourceManager.GetString("EndDatePriorStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commence par.
        /// </summary>
        internal static string EndWith {
            get {
                return ResourceManager.GetString("EndWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion établie.
        /// </summary>
        internal static string EstablishedConnection {
            get {
                return ResourceManager.GetString("EstablishedConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exécuter la procédure stockée d&apos;import des utilisateurs.
        /// </summary>
        internal static string ExecuteImportUsersProcedure {
            get {
                return ResourceManager.GetString("ExecuteImportUsersProcedure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter les commandes.
        /// </summary>
        internal static string ExportOrdersTaskClient {
            get {
                return ResourceManager.GetString("ExportOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des commandes.
        /// </summary>
        internal static string ExportOrdersWizard {
            get {
                return ResourceManager.GetString("ExportOrdersWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compteur de fichier.
        /// </summary>
        internal static string FileCounter {
            get {
                return ResourceManager.GetString("FileCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres généraux.
        /// </summary>
        internal static string GeneralSettings {
            get {
                return ResourceManager.GetString("GeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import en cours de la ristourne client-article.
        /// </summary>
        internal static string ImportingCustomerProductDiscountRule {
            get {
                return ResourceManager.GetString("ImportingCustomerProductDiscountRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import en cours de la ristourne client-famille d&apos;article.
        /// </summary>
        internal static string ImportingCustomerProductFamilyDiscountRule {
            get {
                return ResourceManager.GetString("ImportingCustomerProductFamilyDiscountRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import en cours des images dynamiques.
        /// </summary>
        internal static string ImportingDynamicImages {
            get {
                return ResourceManager.GetString("ImportingDynamicImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des produits.
        /// </summary>
        internal static string ImportProductTaskClient {
            get {
                return ResourceManager.GetString("ImportProductTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des articles.
        /// </summary>
        internal static string ImportProductWizard {
            get {
                return ResourceManager.GetString("ImportProductWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des utilisateurs.
        /// </summary>
        internal static string ImportUserTaskClient {
            get {
                return ResourceManager.GetString("ImportUserTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des clients.
        /// </summary>
        internal static string ImportUserWizard {
            get {
                return ResourceManager.GetString("ImportUserWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importation impossible, les types de données sont incompatibles..
        /// </summary>
        internal static string IncompatibleDataTypes {
            get {
                return ResourceManager.GetString("IncompatibleDataTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indication.
        /// </summary>
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intervale.
        /// </summary>
        internal static string Interval {
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle non valide - Plage articles.
        /// </summary>
        internal static string InvalidIntervalItemCode {
            get {
                return ResourceManager.GetString("InvalidIntervalItemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code produit invalide.
        /// </summary>
        internal static string InvalidItemCode {
            get {
                return ResourceManager.GetString("InvalidItemCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code méthode de livraison invalide.
        /// </summary>
        internal static string InvalidShippingType {
            get {
                return ResourceManager.GetString("InvalidShippingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import en cours de l&apos;image {0}.
        /// </summary>
        internal static string ItemImportImageCallBack {
            get {
                return ResourceManager.GetString("ItemImportImageCallBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un produit est référencé plusieurs fois dans plusieurs lots..
        /// </summary>
        internal static string ItemWithMultipleBundles {
            get {
                return ResourceManager.GetString("ItemWithMultipleBundles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclure le commentaire.
        /// </summary>
        internal static string MapItemComment {
            get {
                return ResourceManager.GetString("MapItemComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclure les frais de commande.
        /// </summary>
        internal static string MapItemPaymentFees {
            get {
                return ResourceManager.GetString("MapItemPaymentFees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exclure les frais de port.
        /// </summary>
        internal static string MapItemShipping {
            get {
                return ResourceManager.GetString("MapItemShipping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun dépôt disponible pour l&apos;unicité du stock..
        /// </summary>
        internal static string NoAvailableWarehouse {
            get {
                return ResourceManager.GetString("NoAvailableWarehouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune option n&apos;est définie pour l&apos;article.
        /// </summary>
        internal static string NoDefinedOptionsForItem {
            get {
                return ResourceManager.GetString("NoDefinedOptionsForItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune commande trouvée.
        /// </summary>
        internal static string NoOrderFound {
            get {
                return ResourceManager.GetString("NoOrderFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune commande exportée.
        /// </summary>
        internal static string NoOrdersExported {
            get {
                return ResourceManager.GetString("NoOrdersExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas d&apos;articles à importer.
        /// </summary>
        internal static string NoProductsImported {
            get {
                return ResourceManager.GetString("NoProductsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun enregistrement trouvé.
        /// </summary>
        internal static string NoRecordFound {
            get {
                return ResourceManager.GetString("NoRecordFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas d&apos;utilisateurs à importer.
        /// </summary>
        internal static string NoUsersImported {
            get {
                return ResourceManager.GetString("NoUsersImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des commandes.
        /// </summary>
        internal static string OrderExport {
            get {
                return ResourceManager.GetString("OrderExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes à exporter.
        /// </summary>
        internal static string OrdersToExport {
            get {
                return ResourceManager.GetString("OrdersToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix 1 HT.
        /// </summary>
        internal static string Price1ExVAT {
            get {
                return ResourceManager.GetString("Price1ExVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix 1 TTC.
        /// </summary>
        internal static string Price1IncVAT {
            get {
                return ResourceManager.GetString("Price1IncVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix 2 HT.
        /// </summary>
        internal static string Price2ExVAT {
            get {
                return ResourceManager.GetString("Price2ExVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix 2 TTC.
        /// </summary>
        internal static string Price2IncVAT {
            get {
                return ResourceManager.GetString("Price2IncVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix 3 HT.
        /// </summary>
        internal static string Price3ExVAT {
            get {
                return ResourceManager.GetString("Price3ExVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix 3 TTC.
        /// </summary>
        internal static string Price3IncVAT {
            get {
                return ResourceManager.GetString("Price3IncVAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° du tarif.
        /// </summary>
        internal static string PriceIndex {
            get {
                return ResourceManager.GetString("PriceIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le prix du produit &apos;{0}&apos; est négatif. Il ne sera pas importé..
        /// </summary>
        internal static string PriceValueIsNegative {
            get {
                return ResourceManager.GetString("PriceValueIsNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article non trouvé.
        /// </summary>
        internal static string ProductNotFound {
            get {
                return ResourceManager.GetString("ProductNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles importés.
        /// </summary>
        internal static string ProductsImported {
            get {
                return ResourceManager.GetString("ProductsImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles mis à jour.
        /// </summary>
        internal static string ProductsUpdated {
            get {
                return ResourceManager.GetString("ProductsUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article à télécharger.
        /// </summary>
        internal static string ProductToUpload {
            get {
                return ResourceManager.GetString("ProductToUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Re-Démarrer planificateur.
        /// </summary>
        internal static string RestartScheduler {
            get {
                return ResourceManager.GetString("RestartScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langue pour le tag _language de la procédure stockée d&apos;import des produits.
        /// </summary>
        internal static string SageExecuteImportProductsProcedureLanguage {
            get {
                return ResourceManager.GetString("SageExecuteImportProductsProcedureLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langue pour le tag _language de la procédure stockée d&apos;import des utilisateurs.
        /// </summary>
        internal static string SageExecuteImportUsersProcedureLanguage {
            get {
                return ResourceManager.GetString("SageExecuteImportUsersProcedureLanguage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre données Sage.
        /// </summary>
        internal static string SageFilterData {
            get {
                return ResourceManager.GetString("SageFilterData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Table Sage pour le from.
        /// </summary>
        internal static string SageFilterFrom {
            get {
                return ResourceManager.GetString("SageFilterFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer les commandes.
        /// </summary>
        internal static string SageInsertOrdersTaskClient {
            get {
                return ResourceManager.GetString("SageInsertOrdersTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error Sage Murano - Connecteur SchedulerClient: l&apos;objet {0} ne possède pas la même structure que la version de Sage..
        /// </summary>
        internal static string SageMuranoObjectError {
            get {
                return ResourceManager.GetString("SageMuranoObjectError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sage Murano.
        /// </summary>
        internal static string SageMuranoProcessName {
            get {
                return ResourceManager.GetString("SageMuranoProcessName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importation .
        /// </summary>
        internal static string SageMuranoTables {
            get {
                return ResourceManager.GetString("SageMuranoTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur Sage ou mot de passe dans le fichier de config obligatoire..
        /// </summary>
        internal static string SageMuranoUserAndPasswordRequired {
            get {
                return ResourceManager.GetString("SageMuranoUserAndPasswordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importation depuis dépôt.
        /// </summary>
        internal static string SageProductsImportFromWareHouse {
            get {
                return ResourceManager.GetString("SageProductsImportFromWareHouse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requise pour le Connecteur Sage. Paramètrez celle-ci dans l&apos;écran paramètres de l&apos;import.
        /// </summary>
        internal static string SageSettingsProductsProblem {
            get {
                return ResourceManager.GetString("SageSettingsProductsProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requise pour le Connecteur Sage. Paramètrez celle-ci dans l&apos;écran paramètres de l&apos;import.
        /// </summary>
        internal static string SageSettingsUsersProblem {
            get {
                return ResourceManager.GetString("SageSettingsUsersProblem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes au format SalesOrder exportées.
        /// </summary>
        internal static string SalesOrdersExported {
            get {
                return ResourceManager.GetString("SalesOrdersExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Planificateur des processus.
        /// </summary>
        internal static string SchedulerProcessForm {
            get {
                return ResourceManager.GetString("SchedulerProcessForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique des processus.
        /// </summary>
        internal static string SchedulerTaskHistoryForm {
            get {
                return ResourceManager.GetString("SchedulerTaskHistoryForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de configuration invalide: {0}.
        /// </summary>
        internal static string SettingError_InvalidTypeOfSetting {
            get {
                return ResourceManager.GetString("SettingError_InvalidTypeOfSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses de livraison pour les clients mises à jour.
        /// </summary>
        internal static string ShippingAddressesUpdated {
            get {
                return ResourceManager.GetString("ShippingAddressesUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune adresse de livraison trouvée dans Sage à supprimer.
        /// </summary>
        internal static string ShippingAdressesToDelete {
            get {
                return ResourceManager.GetString("ShippingAdressesToDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Méthode d&apos;expédition de {0} n&apos;a pas de méthode d&apos;expédition correspondante..
        /// </summary>
        internal static string ShippingTypeNotMapped {
            get {
                return ResourceManager.GetString("ShippingTypeNotMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de données Sage non valide!.
        /// </summary>
        internal static string SQLDataBaseInvalid {
            get {
                return ResourceManager.GetString("SQLDataBaseInvalid", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Prix standard.
        /// </summary>
        internal static string StandardPrice {
            get {
                return ResourceManager.GetString("StandardPrice", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Arrêter planificateur.
        /// </summary>
        internal static string StopScheduler {
            get {
                return ResourceManager.GetString("StopScheduler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tache annulée.
        /// </summary>
        internal static string TaskCanceled {
            get {
                return ResourceManager.GetString("TaskCanceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre.
        /// </summary>
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mise à jour des produits (import image VALNETIA).
        /// </summary>
        internal static string UpdatingProductProcess {
            get {
                return ResourceManager.GetString("UpdatingProductProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mise à jour des clients (import image VALNETIA).
        /// </summary>
        internal static string UpdatingUserProcess {
            get {
                return ResourceManager.GetString("UpdatingUserProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des images.
        /// </summary>
        internal static string UploadingImagesTaskClient {
            get {
                return ResourceManager.GetString("UploadingImagesTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des articles.
        /// </summary>
        internal static string UploadingProductsTaskClient {
            get {
                return ResourceManager.GetString("UploadingProductsTaskClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export des utilisateurs.
        /// </summary>
        internal static string UploadingUsersTaskClient {
            get {
                return ResourceManager.GetString("UploadingUsersTaskClient", resourceCulture);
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
        ///   Recherche une chaîne localisée semblable à Utilisateurs importés.
        /// </summary>
        internal static string UsersImported {
            get {
                return ResourceManager.GetString("UsersImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs mis à jour.
        /// </summary>
        internal static string UsersUpdated {
            get {
                return ResourceManager.GetString("UsersUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;utilisateur {0}: le tarif ({1}) n&apos;est pas associé à un niveau de prix..
        /// </summary>
        internal static string UsersWithUnmappedPrice {
            get {
                return ResourceManager.GetString("UsersWithUnmappedPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exonéré de TVA.
        /// </summary>
        internal static string VATExempt {
            get {
                return ResourceManager.GetString("VATExempt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA normale.
        /// </summary>
        internal static string VATNormal {
            get {
                return ResourceManager.GetString("VATNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incluant TVA.
        /// </summary>
        internal static string VATRecharge {
            get {
                return ResourceManager.GetString("VATRecharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;article ne peut pas être ni le commentaire, ni les frais de commande, ni le mode d&apos;expédition ..
        /// </summary>
        internal static string VerifyPaymentFeesItem {
            get {
                return ResourceManager.GetString("VerifyPaymentFeesItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;article ne peut pas être ni le commentaire, ni les frais de commande, ni le mode d&apos;expédition ..
        /// </summary>
        internal static string VerifyShippingItem {
            get {
                return ResourceManager.GetString("VerifyShippingItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un dépôt par défaut est obligatoire..
        /// </summary>
        internal static string WareHouseIsMandatory {
            get {
                return ResourceManager.GetString("WareHouseIsMandatory", resourceCulture);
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
    }
}
