#region Directives

using System;
#endregion

namespace Ox.DataPlug.Application.Services
{
    /// <summary>
    /// Type de mise à jour du statut de la synchro.
    /// </summary>
    [Flags]
    [Serializable]
    internal enum RefreshType
    {
        // Produit
        /// <summary>
        /// Produits
        /// </summary>
        Product = 10,
        /// <summary>
        /// Définis si le process d'import de produit est en cours.
        /// </summary>
        ImportProductProcessOnProgress,
        /// <summary>
        /// Définis si le process d'import de produit est en cours.
        /// </summary>
        ImportProductStockProcessOnProgress,
        /// <summary>
        /// Upload product process on progress
        /// </summary>
        UploadProductProcessOnProgress,

        // User
        /// <summary>
        /// Clients
        /// </summary>
        User = 20,
        /// <summary>
        /// Définis si le process d'import de client est en cours.
        /// </summary>
        ImportOnlyCustomersProcessOnProgress,
        /// <summary>
        /// Définis si le process d'import de client est en cours.
        /// </summary>
        ImportUserProcessOnProgress,
        /// <summary>
        /// Upload user process on progress
        /// </summary>
        UploadUserProcessOnProgress,

        // Order
        /// <summary>
        /// Commandes
        /// </summary>
        Order = 30,
        /// <summary>
        /// Export order process on progress
        /// </summary>
        ExportOrderProcessOnProgress,
        /// <summary>
        /// Download order process on progress
        /// </summary>
        DownloadOrderProcessOnProgress,
        /// <summary>
        /// Définis si le process de changement de statut des commandes est en cours.
        /// </summary>
        UpdateOrderProgressState,
        /// <summary>
        /// Upload billing number process on progress
        /// </summary>
        UploadOrderProgressState,

        // Image
        /// <summary>
        /// Images
        /// </summary>
        Image = 40,
        /// <summary>
        /// Import image process on progress
        /// </summary>
        ImportImageProcessOnProgress,
        /// <summary>
        /// Upload image process on progress
        /// </summary>
        UploadImageProcessOnProgress,

        // Quotation
        /// <summary>
        /// Devis
        /// </summary>
        Quotation = 50,
        /// <summary>
        /// Import quotation process on progress
        /// </summary>
        DownloadQuotationProcessOnProgress,
        /// <summary>
        /// Export quotation process on progress
        /// </summary>
        ExportQuotationProcessOnProgress,

        // DiscountRules
        /// <summary>
        /// The upload discount rule process on progress
        /// </summary>
        UploadDiscountRuleProcessOnProgress = 60,
        /// <summary>
        /// The update discount rule process on progress
        /// </summary>
        UpdateDiscountRuleProcessOnProgress,

        /// <summary>
        /// On affiche les fonctions correspondantes au connecteur sélectionné dans le menu "OpenScript"
        /// </summary>
        ConnectorByOpenScriptMenu = 70,

        /// <summary>
        /// Informations
        /// </summary>
        Infos = 80,

        /// <summary>
        /// Tout
        /// </summary>
        All = -1
    }

    /// <summary>
    /// Interface pour la mise à jour des vues.
    /// </summary>
    internal interface IViewEventsArgs
    {
        /// <summary>
        /// Type (statut) de l'exécution du connecteur.
        /// </summary>
        /// <value>The type.</value>
        RefreshType Type { get; }

        /// <summary>
        /// Nom du connecteur.
        /// </summary>
        /// <value>The name of the connector.</value>
        string ConnectorName { get; }

        /// <summary>
        /// Donnée à afficher.
        /// </summary>
        /// <value>The display.</value>
        string Display { get; }
    }

    /// <summary>
    /// Événement de la mise à jour des vues.
    /// </summary>
    /// <param name="sender">Source de l'événement.</param>
    /// <param name="args">Informations.</param>
    internal delegate void ViewEventsHandler(object sender, IViewEventsArgs args);
    /// <summary>
    /// Événement Changement de date de synchro.
    /// </summary>
    /// <param name="sender">Source de l'événement.</param>
    /// <param name="args">Informations.</param>
    internal delegate void SchedulerTaskEventshandler(object sender, ISchedulerTaskEventsServiceArgs args);
}
