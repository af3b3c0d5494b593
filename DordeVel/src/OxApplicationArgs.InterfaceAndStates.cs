using Ox.Sys.OxServices.Contracts;
using System.Windows.Forms;

namespace DordeVel
{
    /// <summary>
    /// States of the connector quick-connect flow; DoEvent and SetDataPlugQuickConnectState take
    /// these values, and startDataPlugQuickConnect is the default argument value.
    /// </summary>
    public enum DataPlugQuickConnectStatesEnum
    {
        startDataPlugQuickConnect,
        /// <summary>
        /// Pour l'init en mode SERVEUR
        /// </summary>
        initFirstNewSite,
        /// <summary>
        /// Pour l'init en mode SERVEUR AVANCE
        /// </summary>
        initFirstNewAdvancedSite,
        /// <summary>
        /// The start/end pairs below surround one operation each; the InProgress values mark the
        /// time in between.
        /// </summary>
        connectorSelection,

        startLoadingPlugin,
        endLoadingPlugin,
        startConfigurationConnector,
        endConfigurationConnector,

        startUnLoadingPlugin,
        endUnLoadingPlugin,

        loadingPluginInProgress,
        unLoadingPluginInProgress,

        checkConnecteurConfiguration,

        endConfigurationQuickConnect,

        dataPlugModeChanged,
        cancelConfigurationConnector,
        connexionIsActive,

        startOperationsConfiguration,
        accountChanged,
        errorLoadingUnloadingConnector,
        reLoadAllPlugin,
        /// <summary>
        /// Order matters only if values are stored as integers; adding members at the end keeps
        /// existing numbers.
        /// </summary>
        startInstallSage100OMFromWelcomeWizard,
        startInstallSage100OMFromGeneralSettingsWizard,
        closeMainForm,
        NoSet, FirstConnection, PublicQuickConnect, PrivateQuickConnect, ValnetiaDataPlug, File, ChooseSolution, NoSolution,
        Businesslayer, ConnectionLaunching, ConnectorSelectionStartByFlag, ConnectorSelectedFinished, ERPConnectionStartByflag,
        ExcelCsvFileStartByFlag, LoadingConnectorFinished, UnloadingConnectorFinished, ErrorConnection, ErrorTokenIsNotValid,
        CommCMProviderNotFound, ModuleConfigurationCancel, ModuleActivatedByClosingPlugInCfg, ModuleActivatedByClosingClosingMainQuickConnect,
        ProductPluginInstalled, ProductPluginUnloaded, SageProductPluginInstallationInProgress, SageOM100InstallationRequested,
        SageOM100InstallationInProgress, SageOM100NotInstalledPleaseSelectFirstAnotherConnectorStep, Done, Closed
    }

    /// <summary>
    /// Contrat des interfaces de informations passées aux méthodes d'événement gérant l'application.
    /// </summary>
    public interface IOxApplicationArgs : IOxAgregatResult
    {
        /// <summary>
        /// Indique si un exception est levée.
        /// </summary>
        bool ExceptionThrown { get;}

        /// <summary>
        /// Retourne la raison
        /// </summary>
        /// <returns></returns>
        IResult GetShutdownReason();
        /// <summary>
        /// Indique si c'est un arrêt inconditionnel ou pas.
        /// </summary>
        bool ForceShutdown { get; }

        /// <summary>
        /// Méthode de demandant l'arrêt de l'application
        /// </summary>
        /// <param name="reason">La raison</param>
        void Shutdown(IResult reason);

        /// <summary>
        /// TRUE si l'affichage de la Form attend la fin de toutes les opérations avant l'affichage sinon FALSE. 
        /// </summary>
        bool AsyncOperationMode {get;}


        /// <summary>
        /// Retourne le nom du plugin à charger. Utilisé lors du lancement anticipé de l'application
        /// par le biais des services (Windows Service).
        /// </summary>
        string PluginToLoad { get;}

        /// <summary>
        /// Retourne le mode DataPlug en cours d'affichage.
        /// </summary>
        DataPlugQuickConnectStatesEnum DataPlugDemoModeStatesEnum { get; }


        /// <summary>
        /// Retourner la Form parent associé aux Form souhaitant être modal.
        /// </summary>
        /// <returns></returns>
        Form ParentForm { get; }
    }
}
