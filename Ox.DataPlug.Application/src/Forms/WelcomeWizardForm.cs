/*
 * Runs a setup wizard that signs the user in and chooses between a file-based mode and a connector
 * mode. It loads a connector plugin, collects its configuration and per-group operation settings,
 * and can run those operations at the end. The constructor and the Load handler trim the twelve
 * designer pages according to the application's quick-connect state, so one form serves the full
 * first-run flow and several shorter entry points. BeforeSwitchPages checks the page being left,
 * adjusts the target index and starts background work, while AfterSwitchPages sets images and
 * buttons for the page reached. Three background workers load, unload or execute, and they follow
 * progress by polling the shared application state that plugin calls update. Cancel doubles as
 * Finish and, with FormClosing, commits the chosen mode, saves the account and sets the dialog
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Ox.CallBackLibrary;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Handler;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.QuickConnect.UI;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxServices.Security;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Helpers;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using DordeVel;
using DordeVel.Helpers;
using DordeVel.Scheduling;
using DordeVel.UI;
using DordeVel.UI.Wizard;
using Ox.DataPlug.Application.UserControls;
using Ox.WinCRUDServices;
using System.Security.Principal;
using IxdeNia.Sys.ComposantModel;
using Ox.InternalConstants.Enum;
using System.Net;
using System.Diagnostics;
using DordeVel.UI.CommonControls;
using Ox.Sys.OxServices;
using System.Threading;
using System.ComponentModel;
using InternalSR = Ox.InternalConstants.Resources.SR;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Modal form that hosts a single OxWizard. All wizard state lives in the fields below and in
    /// the application context. The page handlers, the workers and the close logic read and write
    /// both, so changes to one handler often affect the others through these shared values.
    /// </summary>
    public class WelcomeWizardForm : OxForm
    {
        #region Attributes

        /// <summary>
        /// Set after a failed token fetch. The next press of Next then only restores the
        /// information text and colour, and that press clears the flag again. Without it, the
        /// failure message would be replaced by a fresh browser sign-in straight away.
        /// </summary>
        bool textAuthentication;

        /// <summary>
        /// Key made for the current browser sign-in. It is sent in the sign-in URL and reused when
        /// the service is asked for the token, so both calls must see the same value. A new key is
        /// made whenever a new sign-in starts.
        /// </summary>
        string authKey;
        AllSchedulersSync allSchedulersSync;

        /// <summary>
        /// Exposes the addSite constructor argument. It stays false when the form is built for the
        /// SageOM100 install path, because only the other constructor branch assigns _addSite.
        /// </summary>
        public bool AddSite
        {
            get { return _addSite; }
        }

        bool _addSite;
        /// <summary>
        /// True when the next authentication pass should open the browser, and false between
        /// opening it and fetching the token. Both the success and the failure of a token fetch set
        /// it back to true. FormClosing reads it together with errorAuthentication.
        /// </summary>
        bool activateAuth = true;
        /// <summary>
        /// Starts true, and only a token that also passes TokenIsValid clears it. Once it is false,
        /// activateDataPlug lets the welcome page advance without a new sign-in. FormClosing may
        /// then delete the account record when the wizard is cancelled.
        /// </summary>
        bool errorAuthentication = true;
        /// <summary>
        /// True once the configuration control has validated and the connection launch event has
        /// been raised. It decides OK or Abort in the ERP start path, and whether closing on the
        /// configuration page counts as a cancel. Choosing a different connector on the source page
        /// clears it.
        /// </summary>
        bool _connectionIsActive;
        /// <summary>
        /// Set by the mode and Excel/ERP handlers, and by authentication, when the user's choice
        /// differs from the mode recorded at start. The Finish branch of welcomeWizard_Cancel flips
        /// and saves the account mode only when this flag is set. Each radio change first resets
        /// it, so only the latest choice counts.
        /// </summary>
        bool _dataPlugModeChanged;
        /// <summary>
        /// Marks that the close went through welcomeWizard_Cancel. FormClosing uses it to send any
        /// other close, such as the window close box, once through the Cancel button so that the
        /// same commit logic runs.
        /// </summary>
        bool _userClosing;
        /// <summary>
        /// Connector id used by every load, configuration, unload and execution call. It starts as
        /// the account's default installed connector. The source page overwrites it, and leaving
        /// the expert list sets it to null, since advanced mode installs from a list instead of one
        /// connector.
        /// </summary>
        string _connectorSelected = InnerServicesHelper.DataAccount.DefaultInstalledConnector;
        /// <summary>
        /// Entry state of the quick-connect flow. It is read again in the Load handler. The page
        /// handlers, Cancel and FormClosing compare it with the ERP and Excel start-by-flag values
        /// to tell those short paths from the full flow.
        /// </summary>
        private DataPlugQuickConnectStatesEnum _dataPlugMainQuickConnectStatesEnum = OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates;
        private OxForm _parentForm = null;
        /// <summary>
        /// Created in the Load handler, together with the two workers below. Code that runs before
        /// Load sees all three as null.
        /// </summary>
        private OxBackgroundWorker _loadingConnectorBackgroundWorker;
        private OxBackgroundWorker _unLoadingConnectorBackgroundWorker;
        private OxBackgroundWorker _operationsExecutionBackgroundWorker;
        /// <summary>
        /// Bar picked by the latest progress report that carried a DemoOperationsState. Later
        /// reports without a typed state still update this same bar.
        /// </summary>
        private DevExpress.XtraEditors.MarqueeProgressBarControl _progressBarExecution;
        private SharedConnectorState _sharedConnectorState;
        /// <summary>
        /// Installed connectors, read when the Excel/ERP page is reached or ERP is chosen. In
        /// advanced mode a null or empty list keeps Next disabled and turns Cancel into Finish.
        /// </summary>
        private List<AbstractPlugInIdentityEventsHandler> _pluginHandlerInstalled;
        /// <summary>
        /// Handlers that need the SageOM100 component. The constructor fills it from
        /// GeneralSettings on the install path, ConnectorsSelectionCtrlQuickConnect adds to it, and
        /// the connector list callback replaces it. The load worker receives it as its argument for
        /// installation.
        /// </summary>
        private List<AbstractPlugInIdentityEventsHandler> _sage100OMToInstalledList;
        /// <summary>
        /// Holds one settings control per SettingType. LoadConnectorUserControl replaces entries.
        /// The page handlers and the execution worker index Product, User and Order directly, so
        /// those controls must have been loaded before their pages are left or the operations run.
        /// </summary>
        private Dictionary<SettingType, OxSharedUserControl> _operationsSettings;
        private DataPlugModeEnum? _dataPlugModeFromEnum;
        /// <summary>
        /// Main form, cast again on each LoadConnectorUserControl call. It is used only to find out
        /// whether control creation must be marshalled to the main form's thread.
        /// </summary>
        private MainQuickConnect l_MainForm;

        /// <summary>
        /// Argument marker for the load worker. With it, the worker loads the single selected
        /// connector. With a handler list instead, it installs SageOM100 for each handler.
        /// </summary>
        private const string LoadConnector_cst = "loadConnector";

        private System.Windows.Forms.Timer _timer;

        #region Handlers
        /// <summary>
        /// Handler for the cancel of welcome wizard
        /// </summary>
        public Action cancelWelcomeWizardHandler;
        #endregion

        public delegate void ExecutionResultDel(DemoOperationsState operationState);
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Wizard that holds the twelve pages in the order set by InitializeComponent. The index
        /// arithmetic in BeforeSwitchPages, such as the +2, +1 and -2 jumps, relies on that order
        /// when no pages have been removed.
        /// </summary>
        private OxWizard WelcomeWizard;
        private OxWizardPage ConnectorsSourceWizardPage;
        private OxWizardPage WelcomeWizardPage;
        private OxButton firstSourceImagesPathButton;
        private System.Windows.Forms.FolderBrowserDialog imagefolderBrowserDialog;
        private SyncScheduleTaskComponent syncScheduleTaskComponent;
        private OxWizardPage ConnectorProductOperationsWizardPage;
        private OxWizardPage ConnectorConfigurationWizardPage;
        private OxPanel ConnectorConfigurationPanel;
        private OxWizardPage LoadingConnectorWizardPage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl LoadingConnectorProgressBar;
        private OxWizardPage ExecutionOperationsWizardPage;
        private OxPanel ConnectorProductOperationsPanel;
        private OxWizardPage ConnectorOrderOperationsWizardPage;
        private OxWizardPage ConnectorCustomerOperationsWizardPage;
        private OxPanel ConnectorUserOperationsPanel;
        private OxPanel ConnectorOrderOperationsPanel;
        private OxWizardPage finishWizardPage;
        private OxWizardPage dataPlugModeSelectionWizardPage;
        private OxLabel labelFolderConnector;
        private OxLabel oxLabel2;
        private OxLabel DescriptionWelcomeWizardLabel;
        private System.Windows.Forms.RichTextBox authenticationLabel;
        private OxLabel oxLabel5;
        private OxLabel oxLabel6;
        private OxTextBox oxTextBox2;
        private OxTextBox oxTextBox4;
        private OxLabel connectorSelectionStepLabel;
        private OxLabel oxLabel8;
        private OxLabel loadingConnectorLabelStep;
        private OxLabel connectorDownloadedLabel;
        private OxLabel ConnectorSettingsStepLabel;
        private OxLabel oxLabel11;
        private OxLabel importCustomersStepLabel;
        private OxLabel oxLabel15;
        private OxLabel importItemsStepLabel;
        private OxLabel oxLabel13;
        private OxLabel exportOrdersStepLabel;
        private OxLabel oxLabel17;
        private OxLabel executionProcessStepLabel;
        private OxLabel oxLabel19;
        private OxLabel productValidatedImage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl productProgressBar;
        private OxLabel userValidatedImage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl userProgressBar;
        private OxLabel orderValidatedImage;
        private DevExpress.XtraEditors.MarqueeProgressBarControl orderProgressBar;
        /// <summary>
        /// Quick-connect connector choice. Its item values are the InternalSR connector strings set
        /// in the constructor. ConnectorsSelectionCtrlQuickConnect disables, removes or re-adds
        /// items according to what is installed and registered.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup connectorRadioButton;
        private DevExpress.XtraEditors.RadioGroup connectorsModeRadioButton;
        /// <summary>
        /// Single-item group on the loading page. Its only item's Description shows the connector
        /// being loaded or installed, and it is updated from the UI thread or through Invoke from
        /// the load worker.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup selectedConnectorRadioButton;
        private System.Windows.Forms.RichTextBox executionOperationsLabel;
        private OxWizardPage ConnectorSelectionExpertModeWizardPage;
        private OxLabel oxLabel1;
        private OxLabel oxLabel20;
        /// <summary>
        /// Expert-mode connector list. It reports whether SageOM100 installs remain through the
        /// SageOM100ConnectorsNotInstalled callback, which sets Next, the Cancel text and the
        /// queued list.
        /// </summary>
        private ConnectorsListUserControl connectorsListUserControl;
        private OxWizardPage ExcelOrERPSelectionWizardPage;
        private OxTextBox oxTextBox1;
        private OxTextBox oxTextBox3;
        private OxLabel oxLabel4;
        /// <summary>
        /// Choice between Excel/CSV and ERP on the second page. Excel ends the wizard with Finish,
        /// and ERP continues to the connector list.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup excelERPradioGroup;
        private OxButton restoreDataButton;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the controls. On the SageOM100 install path it only takes the install list.
        /// Otherwise it prepares the three radio groups, the settings map, the callback and the
        /// starting mode. The page set is trimmed later, in the Load handler, once the entry state
        /// is read again.
        /// </summary>
        public WelcomeWizardForm(bool addSite, OxForm parentForm = null)
        {
            InitializeComponent();

            // The WinForms timer ticks every 30000 ms (30 s) on the UI thread and pumps pending
            // messages.
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 30000;
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Enabled = true;

            // GUI setup
            _parentForm = parentForm;
            Text = SR.ValnetiaDataPlug;

            // We use a Sync object which avoid to launch a task during replication process or inverse
            this.allSchedulersSync = new AllSchedulersSync(this);

            // When Sage OM100 installation is in progress and the parent is GeneralSettings, only
            // the install list is taken. The radio setup, _operationsSettings and the mode
            // detection are skipped, and the load step drives the installer directly.
            if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.SageOM100InstallationInProgress && parentForm is GeneralSettings)
            {
                // The list is cast with as, so it becomes null if GeneralSettings exposes another
                // collection type. In that case the Load handler finds nothing to install and
                // leaves the form idle on the loading page.
                this._sage100OMToInstalledList = (parentForm as GeneralSettings).ConnectorsNotInstalledHandlerList as List<AbstractPlugInIdentityEventsHandler>;
            }
            else
            {
                // The handler is detached while the item values and default selection are set, so
                // that setting the default fires no EditValueChanged logic. It is reattached
                // straight after. The same pattern is used for the two radio groups below.
                this.excelERPradioGroup.EditValueChanged -= excelERPradioGroup_EditValueChanged;
                // The item values are replaced with the localized strings because every later
                // comparison reads EditValue.ToString() against these same SR strings.
                this.excelERPradioGroup.Properties.Items[0].Value = SR.ExcelCsvFile;
                this.excelERPradioGroup.Properties.Items[1].Value = SR.ERPConnection;
                this.excelERPradioGroup.EditValue = SR.ExcelCsvFile;
                this.excelERPradioGroup.EditValueChanged += excelERPradioGroup_EditValueChanged;

                this.connectorsModeRadioButton.EditValueChanged -= connectorsModeRadioButton_EditValueChanged;
                this.connectorsModeRadioButton.Properties.Items[0].Value = SR.MainQuickConnectName;
                this.connectorsModeRadioButton.Properties.Items[1].Value = SR.DemoAdvancedModeName;
                this.connectorsModeRadioButton.EditValue = SR.MainQuickConnectName;
                this.connectorsModeRadioButton.EditValueChanged += connectorsModeRadioButton_EditValueChanged;

                this.connectorRadioButton.EditValueChanged -= connectorRadioButton_EditValueChanged;
                // The connector item values come from InternalSR. The source-page switch maps each
                // of these strings to a connector id, so the two must stay in step.
                this.connectorRadioButton.Properties.Items[0].Value = InternalSR.EBP;
                this.connectorRadioButton.Properties.Items[1].Value = InternalSR.SageGC100cv5;
                this.connectorRadioButton.Properties.Items[2].Value = InternalSR.SageGC100cv6;
                this.connectorRadioButton.Properties.Items[3].Value = InternalSR.SageGC100cv7;
                this.connectorRadioButton.EditValue = InternalSR.EBP;
                this.connectorRadioButton.EditValueChanged += connectorRadioButton_EditValueChanged;

                _addSite = addSite;
                _operationsSettings = new Dictionary<SettingType, OxSharedUserControl>();
                // Registers the callback through which the connector list reports outstanding
                // SageOM100 installs. Each call replaces _sage100OMToInstalledList, so the last
                // report decides what the load worker installs.
                this.connectorsListUserControl.SageOM100ConnectorsNotInstalledHandler = new Action<bool, object>(SageOM100ConnectorsNotInstalled);
                // _dataPlugModeFromEnum records the mode the application was in before the wizard
                // opened. It stays null when the application context is not initialised, or when
                // the state is neither File nor ValnetiaDataPlug. The close logic later flips to
                // the opposite mode only when this value is set.
                if (OxApplication.CurrentApplication.ContextApplication.InitDone)
                {
                    if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.File)
                    {
                        _dataPlugModeFromEnum = DataPlugModeEnum.File;
                    }
                    else if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.ValnetiaDataPlug)
                    {
                        _dataPlugModeFromEnum = DataPlugModeEnum.ValnetiaDataPlug;
                    }
                }
                else
                {
                    _dataPlugModeFromEnum = null;
                }

                // The add-site variant changes the welcome text and title. The default variant
                // shows the sign-in instructions and keeps the designer's description text.
                if (addSite)
                {
                    authenticationLabel.Rtf = SR.DemoValnetiaAddSite;
                    DescriptionWelcomeWizardLabel.Text = SR.ValnetiaTitleAddSite;

                    // Adding a site clears any connector queued for loading, so the new site
                    // starts without one.
                    OxApplication.CurrentApplication.ContextApplication.PlugInToLoad = null;
                }
                else
                {
                    authenticationLabel.Rtf = SR.DemoValnetiaInfosAuthentification;
                }
            }
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled while messages are pumped, so a tick raised during the pump
            // cannot re-enter this handler.
            _timer.Enabled = false;
            OxApplication.ApplicationProcessMessage();
            _timer.Enabled = true;
        }

        /// <summary>
        /// Saves the account only when an account exists and holds a non-empty token, so a call
        /// before sign-in does nothing. The second argument is whether dynamic images are enabled
        /// for the current identity.
        /// </summary>
        private void SaveAccountData()
        {
            if (InnerServicesHelper.DataAccount != null && !STRUtils.IsNullOrEmpty(InnerServicesHelper.DataAccount.Token))
            {
                InnerServicesHelper.SaveAccountData(true, Ox.WinApplicationServices.Helpers.Misc.IsDynamicImagesEnabled(InnerServicesHelper.Identity));
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Creates the three workers and the default seven-step labels, then trims the pages for
        /// the entry state. For any state not listed below the full twelve-page flow stays, and
        /// authentication on the welcome page comes first.
        /// </summary>
        private void WelcomeWizardForm_Load(object sender, EventArgs e)
        {
            _dataPlugMainQuickConnectStatesEnum = OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates;
            // The load worker reports progress and accepts cancellation. Its progress handler
            // tells download from installation by the type of UserState, WebClient or Process.
            _loadingConnectorBackgroundWorker = new OxBackgroundWorker();
            _loadingConnectorBackgroundWorker.WorkerReportsProgress = true;
            _loadingConnectorBackgroundWorker.WorkerSupportsCancellation = true;
            _loadingConnectorBackgroundWorker.DoWork += new DoWorkEventHandler(LoadingConnectorBackgroundWorker_DoWork);
            _loadingConnectorBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LoadingConnectorBackgroundWorker_RunWorkerCompleted);
            _loadingConnectorBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(_loadingConnectorBackgroundWorker_ProgressChanged);
            // The unload worker neither reports progress nor supports cancellation. It only waits
            // for the unloaded state and then returns to the source page.
            _unLoadingConnectorBackgroundWorker = new OxBackgroundWorker();
            _unLoadingConnectorBackgroundWorker.DoWork += new DoWorkEventHandler(UnLoadingConnectorBackgroundWorker_DoWork);
            _unLoadingConnectorBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(UnLoadingConnectorBackgroundWorker_RunWorkerCompleted);
            // Execution progress carries DemoOperationsState objects that choose which of the
            // three bars and check marks to update.
            _operationsExecutionBackgroundWorker = new OxBackgroundWorker();
            _operationsExecutionBackgroundWorker.WorkerReportsProgress = true;
            _operationsExecutionBackgroundWorker.DoWork += new DoWorkEventHandler(OperationsExecutionBackgroundWorker_DoWork);
            _operationsExecutionBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OperationsExecutionBackgroundWorker_RunWorkerCompleted);
            _operationsExecutionBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(OperationsExecutionBackgroundWorker_ProgressChanged);
            _operationsExecutionBackgroundWorker.WorkerSupportsCancellation = true;

            // The default numbering assumes all seven steps. The start-by-flag cases below
            // renumber the labels of the steps they keep.
            this.connectorSelectionStepLabel.Text = SR.DemoStep1_7;
            this.loadingConnectorLabelStep.Text = SR.DemoStep2_7;
            this.ConnectorSettingsStepLabel.Text = SR.DemoStep3_7;
            this.importItemsStepLabel.Text = SR.DemoStep4_7;
            this.importCustomersStepLabel.Text = SR.DemoStep5_7;
            this.exportOrdersStepLabel.Text = SR.DemoStep6_7;
            this.executionProcessStepLabel.Text = SR.DemoStep7_7;

            // Wizard pages depending on state at loading time
            switch (_dataPlugMainQuickConnectStatesEnum)
            {
                // Removing pages shifts every later index down. For example, after the three
                // removals in the first case the source page sits at index 0 and the expert list
                // at index 1. Code that works with indexes has to allow for these shorter lists.
                case DataPlugQuickConnectStatesEnum.ConnectorSelectionStartByFlag:
                    {
                        // Starting from the connector-selection flag removes the welcome,
                        // Excel/ERP and mode pages. The wizard then opens on the quick-connect
                        // source page with the connector list already filtered.
                        this.WelcomeWizard.Pages.Remove(this.WelcomeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ExcelOrERPSelectionWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.dataPlugModeSelectionWizardPage);

                        this.WelcomeWizard.SelectedPage = this.ConnectorsSourceWizardPage;
                        this.Text = SR.ValnetiaDataPlug + " " + SR.MainQuickConnectName;

                        // Builds the connector radio group now, because this path never shows
                        // dataPlugModeSelectionWizardPage, whose handler normally calls it.
                        ConnectorsSelectionCtrlQuickConnect();
                        break;
                    }
                // Starting from the ERP flag shows only the configuration and the three operation
                // pages. The step labels are renumbered 1-4 to match, and Cancel is relabelled
                // Finish because this path ends on those pages.
                case DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag:
                    {
                        this.ConnectorSettingsStepLabel.Text = SR.DemoStep1;
                        this.importItemsStepLabel.Text = SR.DemoStep2;
                        this.importCustomersStepLabel.Text = SR.DemoStep3;
                        this.exportOrdersStepLabel.Text = SR.DemoStep4;

                        // Eight of the twelve pages are removed, which leaves configuration,
                        // product, customer and order at indexes 0 to 3. Execution and finish are
                        // gone, so this path ends through the Cancel button.
                        this.WelcomeWizard.Pages.Remove(this.WelcomeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ExcelOrERPSelectionWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.dataPlugModeSelectionWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorSelectionExpertModeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorsSourceWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.LoadingConnectorWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ExecutionOperationsWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.finishWizardPage);

                        this.WelcomeWizard.SelectedPage = this.ConnectorConfigurationWizardPage;
                        this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.Plugin);
                        this.Text = SR.ValnetiaDataPlug + " " + SR.MainQuickConnectName;
                        this.labelFolderConnector.Text = string.Format(SR.DemoFolderConnector, InnerServicesHelperQuickConnect.ConnectorName(_connectorSelected));
                        this.WelcomeWizard.CancelText = SR.Wizard_Finish;

                        // The configuration control is created here, because the loading page,
                        // whose Next move normally creates it, has been removed.
                        // _connectorSelected is still the default installed connector taken from
                        // the field initialiser.
                        LoadConnectorUserControl(SettingType.Configuration);

                        // The connection counts as active only when a configuration control was
                        // created and its UserValidate succeeds. FormClosing and Cancel use this
                        // flag to return OK or Abort.
                        _connectionIsActive = _operationsSettings != null && _operationsSettings.ContainsKey(SettingType.Configuration) && _operationsSettings[SettingType.Configuration] != null && _operationsSettings[SettingType.Configuration].UserValidate();

                        break;
                    }
                // Starting from the Excel/CSV flag keeps the operation and execution pages and
                // renumbers the steps 1-4 from the product page.
                case DataPlugQuickConnectStatesEnum.ExcelCsvFileStartByFlag:
                    {
                        this.importItemsStepLabel.Text = SR.DemoStep1;
                        this.importCustomersStepLabel.Text = SR.DemoStep2;
                        this.exportOrdersStepLabel.Text = SR.DemoStep3;
                        this.executionProcessStepLabel.Text = SR.DemoStep4;

                        // Six pages are removed. The mode page stays at index 0, ahead of product,
                        // followed by customer, order, execution and finish.
                        this.WelcomeWizard.Pages.Remove(this.WelcomeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ExcelOrERPSelectionWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorsSourceWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorSelectionExpertModeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.LoadingConnectorWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorConfigurationWizardPage);
                        this.WelcomeWizard.SelectedPage = this.ConnectorProductOperationsWizardPage;
                        this.Text = SR.ValnetiaDataPlug + " " + SR.MainQuickConnectName;
                        this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.OperationsProduct);

                        // Loads the product control for the default installed connector straight
                        // away, since no configuration step on this path creates it.
                        LoadConnectorUserControl(SettingType.Product);

                        break;
                    }
                // The Sage OM100 install path keeps only the loading page. The download and
                // installation start immediately when there is something to install. When the list
                // is empty, the form opens idle on that page.
                case DataPlugQuickConnectStatesEnum.SageOM100InstallationInProgress:
                    {
                        // Every page except the loading page is removed, so it is the only page,
                        // at index 0, and Next and Back have nowhere to go.
                        this.WelcomeWizard.Pages.Remove(this.WelcomeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ExcelOrERPSelectionWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.dataPlugModeSelectionWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorSelectionExpertModeWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorsSourceWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorConfigurationWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorCustomerOperationsWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorProductOperationsWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ConnectorOrderOperationsWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.ExecutionOperationsWizardPage);
                        this.WelcomeWizard.Pages.Remove(this.finishWizardPage);

                        this.WelcomeWizard.SelectedPage = this.LoadingConnectorWizardPage;
                        this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.SageOM100c);
                        this.Text = SR.ValnetiaDataPlug + " " + SR.DemoAdvancedModeName;
                        this.WelcomeWizard.CancelText = SR.Cancel;
                        this.connectorDownloadedLabel.Text = SR.SageOM100Title;
                        this.loadingConnectorLabelStep.Visible = false;
                        if (CollectionUtils.IsElementListe(_sage100OMToInstalledList))
                        {
                            _loadingConnectorBackgroundWorker.RunWorkerAsync(_sage100OMToInstalledList);
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles all page-specific work before a switch. A forward move runs the checks and loads
        /// for the page being left, and may change NewIndex or cancel the move. A backward move
        /// mostly undoes connector loading.
        /// </summary>
        private void welcomeWizard_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
        {
            // The page being left is read before any branch changes NewIndex, so all the checks
            // below refer to the page the user is on.
            OxWizardPage oldPage = this.WelcomeWizard.Pages[e.OldIndex];
            if (e.NewIndex > e.OldIndex) // Flow from back to next
            {
                if (oldPage == this.WelcomeWizardPage)
                {
                    // The welcome page advances only after authentication has succeeded.
                    // activateDataPlug returns false on every call that performs a step.
                    if (!activateDataPlug())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (oldPage == ExcelOrERPSelectionWizardPage)
                {
                    // The comparison uses the localized SR strings that the constructor wrote into
                    // the radio items. Those values and these literals must stay the same.
                    if (excelERPradioGroup.EditValue.ToString() == SR.ERPConnection)
                    {
                        // With the full page list (Welcome 0, ExcelOrERP 1, mode selection 2,
                        // connectors source 3, expert list 4, loading 5, configuration 6, product
                        // 7, customer 8, order 9, execution 10, finish 11), the default move 1 ->
                        // 2 becomes 1 -> 4. The ERP choice therefore skips the mode page and the
                        // quick-connect source page and opens the connector list.
                        e.NewIndex += 2;
                        this._pluginHandlerInstalled = InnerServicesHelperQuickConnect.ConnectorsInstalled;
                    }
                }
                else if (oldPage == dataPlugModeSelectionWizardPage)
                {
                    // Choosing quick-connect prepares the connector radio group before the source
                    // page opens. It records ValnetiaDataPlug mode in the application context and
                    // in the account when one exists.
                    if (connectorsModeRadioButton.EditValue.ToString() == SR.MainQuickConnectName)
                    {
                        ConnectorsSelectionCtrlQuickConnect();

                        OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.ValnetiaDataPlug;
                        if (InnerServicesHelper.DataAccount != null)
                        {
                            InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.ValnetiaDataPlug;
                        }
                    }
                    else if (connectorsModeRadioButton.EditValue.ToString() == SR.DemoAdvancedModeName)
                    {
                        // The advanced mode goes from index 2 to index 4, skipping the
                        // quick-connect source page.
                        e.NewIndex += 1;
                    }
                }
                else if (oldPage == ConnectorSelectionExpertModeWizardPage)
                {
                    // In advanced mode no single connector is chosen. The list control drives what
                    // is installed, and the Sage OM100 installers queued by it run in the load
                    // worker.
                    this._connectorSelected = null;
                    if (CollectionUtils.IsElementListe(_sage100OMToInstalledList))
                    {
                        OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.SageOM100InstallationRequested);
                        _loadingConnectorBackgroundWorker.RunWorkerAsync(_sage100OMToInstalledList);
                    }
                }
                else if (oldPage == ConnectorsSourceWizardPage)
                {
                    // Each InternalSR connector string maps to a fixed connector id string. A
                    // value that matches none of them leaves _connectorSelected unchanged, so the
                    // previous or default connector would be loaded.
                    if (connectorRadioButton.EditValue.ToString() == InternalSR.EBP)
                    {
                        this._connectorSelected = "112afa085eaa418eba431a789ac3262c";
                    }
                    else if (connectorRadioButton.EditValue.ToString() == InternalSR.SageGC100cv5)
                    {
                        this._connectorSelected = "73bf2de9cd844a05a4d962cf2c65587e";
                    }
                    else if (connectorRadioButton.EditValue.ToString() == InternalSR.SageGC100cv6)
                    {
                        this._connectorSelected = "172a5cfffc7c4e60a3609020a52fba44";
                    }
                    else if (connectorRadioButton.EditValue.ToString() == InternalSR.SageGC100cv7)
                    {
                        this._connectorSelected = "8205df41defc4c4f8c8bfec3b610eaa6";
                    }
                    else if (connectorRadioButton.EditValue.ToString() == InternalSR.SageGC100cv8)
                    {
                        this._connectorSelected = "e986c660c648433ea4265c02a514a0c4";
                    }

                    // Picking a different connector than the one already loaded invalidates the
                    // earlier connection check.
                    if (_connectionIsActive && _connectorSelected != OxApplication.CurrentApplication.ContextApplication.PlugInToLoad)
                    {
                        _connectionIsActive = false;
                    }
                    // PlugInToLoad is written only after the comparison above, so the check sees
                    // the connector loaded earlier and not the new choice.
                    OxApplication.CurrentApplication.ContextApplication.PlugInToLoad = _connectorSelected;
                    if (InnerServicesHelper.DataAccount != null)
                    {
                        InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.ValnetiaDataPlug;
                    }
                    OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.ValnetiaDataPlug;
                    // The state is set before the worker starts. The worker then polls until the
                    // plugin moves it to ProductPluginInstalled or ErrorTokenIsNotValid, or until
                    // about 15 s pass.
                    OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.SageProductPluginInstallationInProgress);
                    // From the source page (3), this lands on the loading page (5) and skips the
                    // expert list. The load worker starts in the same step, so the page shows
                    // while the connector installs.
                    e.NewIndex += 1;
                    this._loadingConnectorBackgroundWorker.RunWorkerAsync(LoadConnector_cst);
                }
                else if (oldPage == this.LoadingConnectorWizardPage)
                {
                    // The configuration control can be created only after the connector has
                    // loaded. A failure keeps the user on the loading page and shows the error.
                    IResult result = LoadConnectorUserControl(SettingType.Configuration);
                    if (!result.IsOk)
                    {
                        e.Cancel = true;
                        MessageBox.Show(this, result.ErrorDetails);
                    }
                }
                else if (oldPage == ConnectorConfigurationWizardPage)
                {
                    try
                    {
                        // The wait cursor covers validation and control creation, and the finally
                        // block restores it even when a settings control throws.
                        Cursor.Current = Cursors.WaitCursor;
                        // Launching the connection and loading the shared connector state happen
                        // only after the configuration control validates its input.
                        if (_operationsSettings != null && _operationsSettings.ContainsKey(SettingType.Configuration) && _operationsSettings[SettingType.Configuration] != null && _operationsSettings[SettingType.Configuration].UserValidate())
                        {
                            // DoEvent raises ConnectionLaunching with the connector id through the
                            // application context, before the shared connector state is loaded
                            // from the plugin host.
                            OxApplication.CurrentApplication.ContextApplication.DoEvent(DataPlugQuickConnectStatesEnum.ConnectionLaunching, this, new OxApplicationArgs(_connectorSelected));
                            _connectionIsActive = true;
                            _sharedConnectorState = PluginServicesHost.Instance.LoadConnectorState(_connectorSelected);
                        }
                        else
                        {
                            e.Cancel = true;
                            _connectionIsActive = false;
                        }

                        // The product control is loaded even when validation fails and the move is
                        // cancelled. It is then ready the next time the user presses Next.
                        IResult resultConnectorState = LoadConnectorUserControl(SettingType.Product);
                        if (!resultConnectorState.IsOk)
                        {
                            e.Cancel = true;
                            MessageBox.Show(this, resultConnectorState.ErrorDetails);
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if (oldPage == ConnectorProductOperationsWizardPage)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // In the ERP start path the product settings are validated on Finish in
                        // welcomeWizard_Cancel instead of here. The same applies to the customer
                        // page below.
                        if (_dataPlugMainQuickConnectStatesEnum != DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
                        {
                            // The result of UserValidate is discarded, so an invalid product page
                            // does not stop the move. Only a failure to create the customer
                            // control cancels it.
                            _operationsSettings[SettingType.Product].UserValidate();
                        }

                        IResult result = LoadConnectorUserControl(SettingType.User);
                        if (!result.IsOk)
                        {
                            e.Cancel = true;
                            MessageBox.Show(this, result.ErrorDetails);
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if (oldPage == ConnectorCustomerOperationsWizardPage)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        if (_dataPlugMainQuickConnectStatesEnum != DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
                        {
                            _operationsSettings[SettingType.User].UserValidate();
                        }

                        IResult result = LoadConnectorUserControl(SettingType.Order);
                        if (!result.IsOk)
                        {
                            e.Cancel = true;
                            MessageBox.Show(this, result.ErrorDetails);
                        }
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if (oldPage == ConnectorOrderOperationsWizardPage)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The order page is the last settings page, so a failed validation stops
                        // the move. In the ERP and Excel start paths the Finish button is disabled
                        // too, so that invalid settings cannot be saved through it.
                        if (!_operationsSettings[SettingType.Order].UserValidate())
                        {
                            e.Cancel = true;
                            if (_dataPlugMainQuickConnectStatesEnum == DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag || _dataPlugMainQuickConnectStatesEnum == DataPlugQuickConnectStatesEnum.ExcelCsvFileStartByFlag)
                            {
                                this.WelcomeWizard.buttonCancel.Enabled = false;
                            }
                            return;
                        }
                        this.WelcomeWizard.buttonCancel.Enabled = true;
                        // When none of product, customer or order is marked to execute there is
                        // nothing to run, so the form closes instead of showing the execution
                        // page.
                        if (!_operationsSettings[SettingType.Product].OperationsSettings.OperationToExecute && !_operationsSettings[SettingType.User].OperationsSettings.OperationToExecute && !_operationsSettings[SettingType.Order].OperationsSettings.OperationToExecute)
                        {
                            // No operations are selected so we directly close the form.
                            this.Close();
                        }
                        // Close does not return early, so this text is still set on the execution
                        // page after a close has been requested above.
                        executionOperationsLabel.Rtf = SR.DemoStartExecutionOperations;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else if (oldPage == ExecutionOperationsWizardPage)
                {
                    executionOperationsLabel.Visible = false;
                    WelcomeWizard.NextEnabled = false;
                    WelcomeWizard.BackEnabled = false;
                    WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.OperationsExecution);
                    this._operationsExecutionBackgroundWorker.RunWorkerAsync();
                    // Cancelling the switch keeps the execution page on screen while the worker
                    // runs. Next and Back are disabled so the user cannot start a second run.
                    e.Cancel = true;
                }
            }
            else
            {
                // Leaving the configuration page backwards drops every settings control and
                // unloads the connector in the background. The completed handler then returns to
                // the source page.
                if (oldPage == this.ConnectorConfigurationWizardPage)
                {
                    this.ConnectorConfigurationPanel.Controls.Clear();
                    this.ConnectorProductOperationsPanel.Controls.Clear();
                    this.ConnectorOrderOperationsPanel.Controls.Clear();
                    this.ConnectorUserOperationsPanel.Controls.Clear();
                    this._unLoadingConnectorBackgroundWorker.RunWorkerAsync();
                }
                else
                {
                    if (oldPage == this.ConnectorSelectionExpertModeWizardPage)
                    {
                        int oldIndex = this.WelcomeWizard.Pages.IndexOf(ConnectorSelectionExpertModeWizardPage);
                        this.WelcomeWizard.BackEnabled = true;
                        if (oldIndex > 2)
                        {
                            // Going back from the expert list reverses the +2 jump made from the
                            // ExcelOrERP page: index 4 steps to 3 and then to 1. The guard index >
                            // 2 keeps this from running when earlier pages were removed at load
                            // time, where subtracting 2 would point before the first page.
                            e.NewIndex -= 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the side image and button states for the page just shown. It also records mode
        /// changes that depend on the page reached.
        /// </summary>
        private void WelcomeWizard_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
        {
            // Only the page reached matters here. Each branch sets that page's side image and the
            // buttons it needs, and the ERP adjustment at the end applies on top for every page.
            OxWizardPage newPage = this.WelcomeWizard.Pages[e.NewIndex];
            if (newPage == this.WelcomeWizardPage)
            {
                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.Welcome);
            }
            else if (newPage == this.ExcelOrERPSelectionWizardPage)
            {
                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.ExcelOrERP);
                // Back is disabled on this page, so the welcome page is not revisited once sign-in
                // has succeeded.
                this.WelcomeWizard.BackEnabled = false;
                this.WelcomeWizard.CancelEnabled = true;
                Text = SR.ValnetiaDataPlug;
                // The account is saved on reaching the Excel/ERP choice. At that point
                // authentication has succeeded and a token is present.
                SaveAccountData();
                // The Excel choice has no further pages, so Next is disabled and Cancel acts as
                // Finish.
                if (excelERPradioGroup.EditValue.ToString() == SR.ExcelCsvFile)
                {
                    this.WelcomeWizard.NextEnabled = false;
                    this.WelcomeWizard.CancelText = SR.Wizard_Finish;
                }
                this._pluginHandlerInstalled = InnerServicesHelperQuickConnect.ConnectorsInstalled;
            }
            else if (newPage == dataPlugModeSelectionWizardPage)
            {
                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.ExcelOrERP);
                this.WelcomeWizard.BackEnabled = true;
                this.WelcomeWizard.CancelEnabled = true;
                // The mode handler is called directly so that the buttons and title reflect the
                // current selection even when the user has not changed it.
                connectorsModeRadioButton_EditValueChanged(this, null);
                // The mode page records ValnetiaDataPlug in the context on arrival, before the
                // user picks. Finishing from this page later overrides it with File in
                // welcomeWizard_Cancel.
                OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.ValnetiaDataPlug;
            }
            else if (newPage == ConnectorSelectionExpertModeWizardPage)
            {
                // Reaching the expert list switches the application and the account to File mode.
                OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.File;
                if (InnerServicesHelper.DataAccount != null)
                {
                    InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.File;
                }
                this.WelcomeWizard.CancelEnabled = true;
                // Asks the list control to work out which SageOM100 installs are still needed. It
                // answers through SageOM100ConnectorsNotInstalled, which sets Next, the Cancel
                // text and the queued list.
                connectorsListUserControl.SageOM100ShouldToBeInstalled();
                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.PluginsList);
                // Cancelling the form from here also cancels the selection made in the connector
                // list; FormClosing calls this handler.
                this.cancelWelcomeWizardHandler = connectorsListUserControl.CancelConnectorsSelection;
            }
            else
            {
                if (newPage == this.ConnectorsSourceWizardPage)
                {
                    this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.PluginsList);
                }
                else
                {
                    if (newPage == this.LoadingConnectorWizardPage)
                    {
                        this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.SageOM100c);
                        this.LoadingConnectorWizardPage.Cursor = Cursors.WaitCursor;
                        // All three buttons are disabled while the connector loads. The load
                        // worker's completion re-enables Cancel or moves the page itself.
                        this.WelcomeWizard.BackEnabled = this.WelcomeWizard.CancelEnabled = this.WelcomeWizard.NextEnabled = false;
                        this.LoadingConnectorProgressBar.Visible = true;
                        // The numbered step label is shown only in ValnetiaDataPlug mode. The
                        // File-mode installs that also use this page hide it.
                        this.loadingConnectorLabelStep.Visible = OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.ValnetiaDataPlug;

                        // In advanced mode _connectorSelected is null, so the description is left
                        // for the load worker to fill in for each handler it installs.
                        if (!STRUtils.IsNullOrEmpty(_connectorSelected))
                        {
                            this.selectedConnectorRadioButton.Properties.Items[0].Description = InnerServicesHelperQuickConnect.ConnectorName(_connectorSelected);
                        }
                        // The progress text depends on direction: forward loads the connector, and
                        // backward shows unloading.
                        if (e.NewIndex > e.OldIndex)
                        {
                            this.LoadingConnectorProgressBar.Text = SR.LoadingPlugInForMainQuickConnect;
                        }
                        else
                        {
                            this.LoadingConnectorProgressBar.Text = SR.UnLoadingPlugInForMainQuickConnect;
                        }
                    }
                    else
                    {
                        if (newPage == this.ConnectorConfigurationWizardPage)
                        {
                            this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.Plugin);
                            this.labelFolderConnector.Text = string.Format(SR.DemoFolderConnector, InnerServicesHelperQuickConnect.ConnectorName(_connectorSelected));
                            this.WelcomeWizard.CancelEnabled = true;
                        }
                        else
                        {
                            if (newPage == this.ConnectorProductOperationsWizardPage)
                            {
                                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.OperationsProduct);
                            }
                            else if (newPage == this.ConnectorCustomerOperationsWizardPage)
                            {
                                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.OperationsUser);
                            }
                            else if (newPage == this.ConnectorOrderOperationsWizardPage)
                            {
                                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.OperationsOrder);
                            }
                            else if (newPage == this.ExecutionOperationsWizardPage)
                            {
                                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.Operations);
                            }
                        }
                    }
                }
            }
            // In the ERP start path Back is allowed on the order page, and Cancel always reads
            // Finish.
            if (_dataPlugMainQuickConnectStatesEnum == DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
            {
                if (newPage == this.ConnectorOrderOperationsWizardPage)
                {
                    this.WelcomeWizard.BackEnabled = true;
                }
                this.WelcomeWizard.CancelText = SR.Wizard_Finish;
            }
        }

        /// <summary>
        /// Authentication runs in two passes driven by Next. With activateAuth set, the first pass
        /// opens the sign-in page in the browser with a fresh auth key. The next pass fetches the
        /// token, taken from the local host first and otherwise from the service with that key.
        /// Every pass returns false, and only a later call after errorAuthentication has been
        /// cleared returns true. So the user presses Next once more after success.
        /// </summary>
        private bool activateDataPlug()
        {
            // Once authentication has succeeded, later calls return true at once, so moving back
            // to the welcome page and forward again needs no new sign-in.
            if (!errorAuthentication)
                return true;

            if (activateAuth)
            {
                // After a failed attempt the next press only restores the information text,
                // without opening the browser again.
                if (textAuthentication)
                {
                    authenticationLabel.Rtf = SR.DemoValnetiaInfosAuthentification;
                    authenticationLabel.ForeColor = Color.FromArgb(28, 56, 93);
                    textAuthentication = false;
                    return false;
                }
                authenticationLabel.Rtf = SR.DemoValnetiaAuthenticationContinue;
                activateAuth = false;
                // A new key is generated for every sign-in attempt. It must match when the service
                // is later asked for the token.
                authKey = SecurityHelper.GetAuthKeyHasher();

                string url;
                // The proxy service is used only to build the sign-in URL for the key, and it is
                // disposed right after.
                using (ProxyAuthenticationService pauth = new ProxyAuthenticationService())
                {
                    url = pauth.GetUrlAuthenticationAsp(authKey);
                }

                // Opens the URL through the shell, so the sign-in page appears outside this form.
                // The user returns and presses Next again to fetch the token.
                ShellCmdUtils.ShellOpenFile(url);
            }
            else
            {
                // Test localhost
                string tokenLocalHost = DataHelper.GetToken();

                if (tokenLocalHost == null)
                {
                    // Asks the service for the token tied to authKey, with this form passed as
                    // owner. Both an error result and an empty token count as failure below.
                    IDataResult<string> tokenResult = InnerServicesHelper.AuthenticationIsValid(this, authKey);

                    // A missing or empty token counts as a failure. activateAuth is reset so that
                    // the next press starts a new browser sign-in.
                    if (tokenResult.IsError || STRUtils.IsNullOrEmpty(tokenResult.Data))
                    {
                        activateAuth = true;
                        authenticationLabel.Rtf = SR.DemoValnetiaAuthenticationFailed;
                        authenticationLabel.ForeColor = Color.FromArgb(157, 57, 45);
                        textAuthentication = true;
                    }
                    else
                    {
                        InnerServicesHelper.DataAccount.Token = tokenResult.Data;
                        activateAuth = true;
                        authenticationLabel.Text = SR.ValnetiaInfosAuthentificationSucceeded;
                        authenticationLabel.ForeColor = Color.FromArgb(60, 146, 202);
                        errorAuthentication = false;
                        // A token was received, but the session is treated as authenticated only
                        // if it also passes TokenIsValid.
                        if (InnerServicesHelper.TokenIsValid(this, true).IsError)
                        {
                            errorAuthentication = true;
                        }
                        else
                        {
                            // Accounts set to File mode through modules or the database, and with
                            // neither Sage ES nor Sage UK installed, end the wizard here in File
                            // mode.
                            if (InnerServicesHelperQuickConnect.DataPlugModeFromModules == DataPlugModeEnum.File || InnerServicesHelperQuickConnect.DataPlugModeFromDataBase == (int)DataPlugModeEnum.File)
                            {
                                if (!InnerServicesHelperQuickConnect.SageESInstalled && !InnerServicesHelperQuickConnect.SageUKInstalled)
                                {
                                    OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.File;
                                    if (InnerServicesHelper.DataAccount != null)
                                    {
                                        InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.File;
                                    }
                                    this.WelcomeWizard.NextEnabled = false;
                                    this.WelcomeWizard.CancelEnabled = true;
                                    this.WelcomeWizard.CancelText = SR.Wizard_Finish;
                                    // Coming from ValnetiaDataPlug mode, the change is only
                                    // recorded so that Finish applies it. Otherwise the wizard is
                                    // finished at once through the Cancel button.
                                    if (_dataPlugModeFromEnum == DataPlugModeEnum.ValnetiaDataPlug)
                                    {
                                        _dataPlugModeChanged = true;
                                    }
                                    else
                                    {
                                        // PerformClick runs welcomeWizard_Cancel with Cancel
                                        // reading Finish. That takes its Finish branch from the
                                        // welcome page, where _dataPlugModeChanged is still false,
                                        // so no mode flip is applied there.
                                        this.WelcomeWizard.buttonCancel.PerformClick();
                                    }

                                }
                            }
                        }
                        return false;
                    }
                }
                else
                {
                    // A token found on the local host skips the service call. The rest follows the
                    // same rules as the branch above.
                    InnerServicesHelper.DataAccount.Token = tokenLocalHost;
                    activateAuth = true;
                    authenticationLabel.Text = SR.ValnetiaInfosAuthentificationSucceeded;
                    authenticationLabel.ForeColor = Color.Blue;
                    errorAuthentication = false;
                    if (InnerServicesHelper.TokenIsValid(this, true).IsError)
                    {
                        errorAuthentication = true;
                    }
                    else
                    {
                        if (InnerServicesHelperQuickConnect.DataPlugModeFromModules == DataPlugModeEnum.File || InnerServicesHelperQuickConnect.DataPlugModeFromDataBase == (int)DataPlugModeEnum.File)
                        {
                            if (!InnerServicesHelperQuickConnect.SageESInstalled && !InnerServicesHelperQuickConnect.SageUKInstalled)
                            {
                                OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.File;
                                if (InnerServicesHelper.DataAccount != null)
                                {
                                    InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.File;
                                }
                                this.WelcomeWizard.NextEnabled = false;
                                this.WelcomeWizard.CancelEnabled = true;
                                this.WelcomeWizard.CancelText = SR.Wizard_Finish;
                                if (_dataPlugModeFromEnum == DataPlugModeEnum.ValnetiaDataPlug)
                                {
                                    _dataPlugModeChanged = true;
                                }
                                else
                                {
                                    this.WelcomeWizard.buttonCancel.PerformClick();
                                }
                            }
                        }
                    }
                    return false;
                }
            }
            // Reached only after the browser has been opened. The false result makes
            // BeforeSwitchPages cancel the move so the user stays on the welcome page.
            return false;
        }
        #endregion

        #region Methods

        /// <summary>
        /// On closing the sync component, File mode restarts the scheduler unless the sync was
        /// cancelled. It re-applies the account's scheduler setting unless the form result is
        /// Cancel. Errors here are swallowed so that closing still proceeds.
        /// </summary>
        void syncScheduleTaskComponent_SyncScheduleTaskCloseForm(object sender, SyncScheduleTaskCloseForm args)
        {
            // Here we notice the ScheduleTask Manager
            try
            {
                if (OxApplication.CurrentApplication != null)
                {
                    if (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.File)
                    {
                        // Restart the scheduler
                        if (!args.IsCancel)
                        {
                            // StartScheduler on the app-domain context gates both the restart and
                            // the re-enable. When it is false, closing the sync component leaves
                            // the scheduler alone.
                            if (OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
                            {
                                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.EndNeedSync);
                            }
                        }
                        if (this.DialogResult != DialogResult.Cancel)
                        {
                            if (OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
                            {
                                // The account's ActiveScheduler value decides whether scheduled
                                // tasks are enabled again. A form closed with Cancel skips this.
                                OxRuntimeScheduler.SetEnableWithTaskHistory(InnerServicesHelper.DataAccount.ActiveScheduler);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Do nothing
            }
        }

        /// <summary>
        /// Builds the quick-connect connector list from what is present. A connector whose assembly
        /// file is missing is disabled. A connector not registered for the current identity is
        /// removed. A connector with both is added back if absent, and each Sage one is queued for
        /// the Sage OM100 install check.
        /// </summary>
        private void ConnectorsSelectionCtrlQuickConnect()
        {
            // Each connector handler is loaded by its handler type. The five blocks below apply
            // the same rules to the EBP, v5, v6, v7 and v8 items, and only v8 allows its item to
            // be missing.
            AbstractPlugInIdentityEventsHandler pluginDemoEBP = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInEBP_Handler>();
            AbstractPlugInIdentityEventsHandler pluginSageFR_100_c_v5 = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v5_Handler>();
            AbstractPlugInIdentityEventsHandler pluginSageFR_100_c_v6 = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v6_Handler>();
            AbstractPlugInIdentityEventsHandler pluginSageFR_100_c_v7 = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v7_Handler>();
            AbstractPlugInIdentityEventsHandler pluginSageFR_100_c_v8 = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v8_Handler>();

            // The outer test combines both conditions. Inside, a missing assembly only disables
            // the item, while a connector not registered for the identity removes it, so an item
            // with both problems ends up removed.
            if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginDemoEBP)) || !pluginDemoEBP.IsRegistry(OxSecurityPrincipal.Principal.Identity))
            {
                if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginDemoEBP)))
                {
                    this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.EBP).Enabled = false;
                }
                if (!pluginDemoEBP.IsRegistry(OxSecurityPrincipal.Principal.Identity))
                {
                    this.connectorRadioButton.Properties.Items.Remove(this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.EBP));
                }
            }
            else
            {
                // Re-adds an item removed by an earlier call, so calling this again after a
                // connector becomes available restores its choice.
                if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.EBP) == null)
                {
                    this.connectorRadioButton.Properties.Items.Add(new RadioGroupItem(InternalSR.EBP, InternalSR.EBP));
                }
            }

            if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v5)) || !pluginSageFR_100_c_v5.IsRegistry(OxSecurityPrincipal.Principal.Identity))
            {
                if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v5)))
                {
                    this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv5).Enabled = false;
                }
                if (!pluginSageFR_100_c_v5.IsRegistry(OxSecurityPrincipal.Principal.Identity))
                {
                    this.connectorRadioButton.Properties.Items.Remove(this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv5));
                }
            }
            else
            {
                if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv5) == null)
                {
                    this.connectorRadioButton.Properties.Items.Add(new RadioGroupItem(InternalSR.SageGC100cv5, InternalSR.SageGC100cv5));
                }
                // Only the SageFR_100_c handlers are queued for the SageOM100 check. The EBP block
                // never adds to the list, and the Contains test keeps each handler in it once.
                if (this._sage100OMToInstalledList == null)
                {
                    this._sage100OMToInstalledList = new List<AbstractPlugInIdentityEventsHandler>();
                }
                if (!this._sage100OMToInstalledList.Contains(pluginSageFR_100_c_v5))
                {
                    this._sage100OMToInstalledList.Add(pluginSageFR_100_c_v5);
                }
            }

            if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v6)) || !pluginSageFR_100_c_v6.IsRegistry(OxSecurityPrincipal.Principal.Identity))
            {
                if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v6)))
                {
                    this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv6).Enabled = false;
                }
                if (!pluginSageFR_100_c_v6.IsRegistry(OxSecurityPrincipal.Principal.Identity))
                {
                    this.connectorRadioButton.Properties.Items.Remove(this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv6));
                }
            }
            else
            {
                if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv6) == null)
                {
                    this.connectorRadioButton.Properties.Items.Add(new RadioGroupItem(InternalSR.SageGC100cv6, InternalSR.SageGC100cv6));
                }
                if (this._sage100OMToInstalledList == null)
                {
                    this._sage100OMToInstalledList = new List<AbstractPlugInIdentityEventsHandler>();
                }
                if (!this._sage100OMToInstalledList.Contains(pluginSageFR_100_c_v6))
                {
                    this._sage100OMToInstalledList.Add(pluginSageFR_100_c_v6);
                }
            }

            if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v7)) || !pluginSageFR_100_c_v7.IsRegistry(OxSecurityPrincipal.Principal.Identity))
            {
                if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v7)))
                {
                    this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv7).Enabled = false;
                }
                if (!pluginSageFR_100_c_v7.IsRegistry(OxSecurityPrincipal.Principal.Identity))
                {
                    this.connectorRadioButton.Properties.Items.Remove(this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv7));
                }
            }
            else
            {
                if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv7) == null)
                {
                    this.connectorRadioButton.Properties.Items.Add(new RadioGroupItem(InternalSR.SageGC100cv7, InternalSR.SageGC100cv7));
                }
                if (this._sage100OMToInstalledList == null)
                {
                    this._sage100OMToInstalledList = new List<AbstractPlugInIdentityEventsHandler>();
                }
                if (!this._sage100OMToInstalledList.Contains(pluginSageFR_100_c_v7))
                {
                    this._sage100OMToInstalledList.Add(pluginSageFR_100_c_v7);
                }
            }

            if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v8)) || !pluginSageFR_100_c_v8.IsRegistry(OxSecurityPrincipal.Principal.Identity))
            {
                // The v8 item is not among the designer's four items, so it may be absent. The
                // null check covers that.
                RadioGroupItem sageGC100cv8Item = this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv8);
                if (sageGC100cv8Item != null)
                {
                    if (!FilesUtils.Exists(InnerServicesHelperQuickConnect.AssemblyPath(pluginSageFR_100_c_v8)))
                    {
                        sageGC100cv8Item.Enabled = false;
                    }
                    if (!pluginSageFR_100_c_v8.IsRegistry(OxSecurityPrincipal.Principal.Identity))
                    {
                        this.connectorRadioButton.Properties.Items.Remove(sageGC100cv8Item);
                    }
                }
            }
            else
            {
                if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv8) == null)
                {
                    this.connectorRadioButton.Properties.Items.Add(new RadioGroupItem(InternalSR.SageGC100cv8, InternalSR.SageGC100cv8));
                }
                if (this._sage100OMToInstalledList == null)
                {
                    this._sage100OMToInstalledList = new List<AbstractPlugInIdentityEventsHandler>();
                }
                if (!this._sage100OMToInstalledList.Contains(pluginSageFR_100_c_v8))
                {
                    this._sage100OMToInstalledList.Add(pluginSageFR_100_c_v8);
                }
            }

            // The default selection is set with the handler detached, so it raises no
            // install-conflict check. The first enabled connector is chosen in the order EBP, v5,
            // v6, v7, falling back to EBP.
            this.connectorRadioButton.EditValueChanged -= connectorRadioButton_EditValueChanged;
            if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.EBP) != null && this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.EBP).Enabled)
            {
                this.connectorRadioButton.EditValue = InternalSR.EBP;
            }
            else if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv5) != null && this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv5).Enabled)
            {
                this.connectorRadioButton.EditValue = InternalSR.SageGC100cv5;
            }
            else if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv6) != null && this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv6).Enabled)
            {
                this.connectorRadioButton.EditValue = InternalSR.SageGC100cv6;
            }
            else if (this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv7) != null && this.connectorRadioButton.Properties.Items.GetItemByValue(InternalSR.SageGC100cv7).Enabled)
            {
                this.connectorRadioButton.EditValue = InternalSR.SageGC100cv7;
            }
            else
            {
                // When no item is enabled, EBP is still written to EditValue even if its item was
                // removed from the group.
                this.connectorRadioButton.EditValue = InternalSR.EBP;
            }
            this.connectorRadioButton.EditValueChanged += connectorRadioButton_EditValueChanged;
        }

        /// <summary>
        /// Turns each execution report into bar and check-mark changes for the product, customer or
        /// order group. The shared helper at the end then redraws the bar text and percentage.
        /// </summary>
        private void OperationsExecutionBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged runs on the UI thread. The lock also keeps _progressBarExecution
            // consistent if reports arrive back to back.
            lock (this)
            {
                DemoOperationsState demoOperationsState = null;
                if (e.UserState is DemoOperationsState)
                {
                    demoOperationsState = (DemoOperationsState)e.UserState;
                    // All three bars become visible on the first typed report, including those of
                    // groups that were not selected to run.
                    userProgressBar.Visible = productProgressBar.Visible = orderProgressBar.Visible = true;
                    Label pendingMessageLabel;
                    Label inProgressMessageLabel;

                    pendingMessageLabel = new Label()
                        {
                            Font = new Font("Verdana", 11),
                            ForeColor = Color.FromArgb(28, 56, 93),
                            Dock = DockStyle.Fill,
                            AutoSize = true,
                            TextAlign = ContentAlignment.MiddleLeft
                        };

                    inProgressMessageLabel = new Label()
                        {
                            Font = new Font("Verdana", 11),
                            ForeColor = Color.FromArgb(28, 56, 93),
                            Dock = DockStyle.Top,
                            TextAlign = ContentAlignment.MiddleLeft,
                            Height = 14
                        };

                    String title = String.Empty;
                    OxLabel pictureBox = null;
                    switch (demoOperationsState.SettingType)
                    {
                        // The incremental product settings share the product bar and check mark
                        // with the main product operations.
                        case SettingType.Product:
                        case SettingType.ProductOperationsIncrementalSettings:
                            this._progressBarExecution = productProgressBar;
                            pictureBox = productValidatedImage;
                            break;
                        case SettingType.User:
                            this._progressBarExecution = userProgressBar;
                            pictureBox = userValidatedImage;
                            break;
                        case SettingType.Order:
                            this._progressBarExecution = orderProgressBar;
                            pictureBox = orderValidatedImage;
                            break;
                    }

                    // Fills title with the display name of the current step. The name is written
                    // into the bar's Tag below so the percentage helper can redraw it.
                    InnerServicesHelperQuickConnect.OperationsExecutionName(demoOperationsState, ref title);
                    if (demoOperationsState.OperationStatus == OperationStatus.Pending)
                    {
                        // Tag keeps the current step title so that the percentage helper can
                        // redraw the bar text.
                        this._progressBarExecution.Tag = inProgressMessageLabel.Text = title;
                        this._progressBarExecution.Properties.Stopped = false;
                        // A pending step restarts the animation and sets both the bar text colour
                        // and its border to the running colour.
                        this._progressBarExecution.ForeColor = this._progressBarExecution.Properties.Appearance.BorderColor = Color.FromArgb(28, 56, 93);
                    }
                    else if (demoOperationsState.OperationStatus == OperationStatus.Done)
                    {
                        this._progressBarExecution.Tag = pendingMessageLabel.Text = title;
                        // The bar stops and the check mark appears only when a data operation
                        // other than the incremental product settings finishes, or when a file
                        // operation finishes. An incremental product step keeps the product bar
                        // animating for the steps that follow it.
                        if ((demoOperationsState.OperationType == Ox.Sys.OxComponentModel.OxPlugIn.OperationType.Data && demoOperationsState.SettingType != SettingType.ProductOperationsIncrementalSettings) || demoOperationsState.OperationType == Ox.Sys.OxComponentModel.OxPlugIn.OperationType.File)
                        {
                            this._progressBarExecution.Properties.Stopped = true;
                            pictureBox.Visible = true;
                            pictureBox.BringToFront();
                        }
                    }
                }
                // This runs even when UserState is not a DemoOperationsState. In that case it
                // updates the bar chosen by the last typed report and passes a null state.
                InnerServicesHelperQuickConnect.OperationsExecutionProgressPercentage(e.ProgressPercentage, this._progressBarExecution, demoOperationsState);
            }
        }

        /// <summary>
        /// After a run, Next and Back stay disabled and Cancel reads Finish, so closing is the only
        /// way on. A cancelled run closes at once, and _userClosing, set when the cancel was
        /// requested, keeps FormClosing from routing it through Cancel again.
        /// </summary>
        private void OperationsExecutionBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.WelcomeWizard.NextEnabled = false;
            this.WelcomeWizard.BackEnabled = false;
            this.WelcomeWizard.CancelText = SR.Wizard_Finish;
            if (e.Cancelled)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Runs the selected operation groups in the order product, customer, order. Cancellation
        /// is checked only after each group finishes, so a group in progress always completes. A
        /// cancelled run leaves no result.
        /// </summary>
        private void OperationsExecutionBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<IResult> results = new List<IResult>();
            // Each group runs only when its settings control marks OperationToExecute, and the
            // results of all groups are gathered in run order into e.Result.
            if (_operationsSettings[SettingType.Product].OperationsSettings.OperationToExecute)
            {
                // The worker is passed so that the plugin host can report progress through it and
                // see a pending cancellation.
                results.AddRange(PluginServicesHost.Instance.ExecuteProductOperations(_connectorSelected, _operationsExecutionBackgroundWorker));
                if (_operationsExecutionBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (_operationsSettings[SettingType.User].OperationsSettings.OperationToExecute)
            {
                results.AddRange(PluginServicesHost.Instance.ExecuteUserOperations(_connectorSelected, _operationsExecutionBackgroundWorker));
                if (_operationsExecutionBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (_operationsSettings[SettingType.Order].OperationsSettings.OperationToExecute)
            {
                results.AddRange(PluginServicesHost.Instance.ExecuteOrderOperations(_connectorSelected, _operationsExecutionBackgroundWorker));
                if (_operationsExecutionBackgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
            e.Result = results;
        }

        /// <summary>
        /// Runs in two modes, chosen by the argument. LoadConnector_cst loads the selected
        /// connector and then checks its Sage OM100 install. A list of handlers, in File mode only,
        /// installs Sage OM100 for each handler in turn and stops at the first failure.
        /// </summary>
        private void LoadingConnectorBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument != null && e.Argument.ToString() == LoadConnector_cst)
            {
                // Resolves the plugin handler for the selected id. An unknown id ends the worker
                // with a generic error, which the completed handler treats as a failed load.
                AbstractPlugInIdentityEventsHandler pluginSage = InnerServicesHelperQuickConnect.AppIdToPlugInHandler(_connectorSelected);
                if (pluginSage == null)
                {
                    e.Result = ResultServiceHelper.FormatNewError();
                    return;
                }
                // Loading the connector is posted to the UI thread with BeginInvoke, and this
                // worker does not block on it. The polling loop below sees completion only through
                // the state the load sets.
                this.BeginInvoke(new Action<IWSIdentity>(pluginSage.LoadDemoPluginOrUnload), OxSecurityPrincipal.Principal.Identity);
                // To verify if product load task is well launched
                int nbSeconds = 0;
                // Polls the shared quick-connect state once a second until the connector reports
                // it is installed. TimeSpan.FromSeconds(15).Seconds is 15, so the wait gives up
                // after about 15 checks (roughly 15 s). It stops early when the token is reported
                // as not valid. Both exits leave an error result, which the completed handler
                // treats as a failed load.
                while (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates != DataPlugQuickConnectStatesEnum.ProductPluginInstalled)
                {
                    if (nbSeconds >= TimeSpan.FromSeconds(15).Seconds)
                    {
                        e.Result = ResultServiceHelper.FormatNewError();
                        return;
                    }
                    if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.ErrorTokenIsNotValid)
                    {
                        e.Result = ResultServiceHelper.FormatNewError();
                        return;
                    }
                    Thread.Sleep(1000);
                    nbSeconds += 1;
                }
                // Once the connector is installed, the SageOM100 check runs with this worker so
                // that download and installation can report progress to the loading page.
                IResult result = InnerServicesHelperQuickConnect.CheckInstallSageOM100c(pluginSage, this._loadingConnectorBackgroundWorker);
                if (!result.IsOk)
                {
                    e.Result = result;
                    return;
                }
                // A connector that needs Sage OM100 fails the load when that component is still
                // not installed after the install check.
                if (CollectionUtils.IsElementListe(this._sage100OMToInstalledList) && this._sage100OMToInstalledList.Contains(pluginSage) && !InnerServicesHelperQuickConnect.SageOM100IsInstalled(pluginSage))
                {
                    // The error names the connector through SR.SageOM100NotInstalled, and the
                    // completed handler shows it in a message box when it has details.
                    e.Result = ResultServiceHelper.FormatNewError(String.Format(SR.SageOM100NotInstalled, InnerServicesHelperQuickConnect.ConnectorName(_connectorSelected)));
                    return;
                }
            }
            // This block also runs after a successful LoadConnector_cst pass, but the argument is
            // then a string, so it is skipped. It acts only in File mode with a non-empty handler
            // list.
            if (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.File && e.Argument != null && e.Argument is List<AbstractPlugInIdentityEventsHandler> && (e.Argument as List<AbstractPlugInIdentityEventsHandler>).Count > 0)
            {
                foreach (AbstractPlugInIdentityEventsHandler handler in (e.Argument as List<AbstractPlugInIdentityEventsHandler>))
                {
                    // The description label is updated through Invoke when this runs on the worker
                    // thread, which it does under DoWork.
                    if (this.selectedConnectorRadioButton.InvokeRequired)
                    {
                        this.selectedConnectorRadioButton.Invoke(new Action(
                            () =>
                            {
                                this.selectedConnectorRadioButton.Properties.Items[0].Description = InnerServicesHelperQuickConnect.ConnectorName(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler));
                            }));
                    }
                    else
                    {
                        this.selectedConnectorRadioButton.Properties.Items[0].Description = InnerServicesHelperQuickConnect.ConnectorName(InnerServicesHelperQuickConnect.PlugInHandlerToAppId(handler));
                    }
                    // Stops at the first install that fails and returns its result, so the
                    // handlers after it in the list are not tried.
                    IResult result = InnerServicesHelperQuickConnect.CheckInstallSageOM100c(handler, this._loadingConnectorBackgroundWorker);
                    if (!result.IsOk)
                    {
                        e.Result = result;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Progress carries a WebClient while the installer downloads and a Process while it runs.
        /// Cancel is possible during the download (re-enabled at 0%) and is disabled once
        /// installation starts.
        /// </summary>
        private void _loadingConnectorBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.UserState is WebClient)
            {
                if (e.ProgressPercentage == 0)
                {
                    this.WelcomeWizard.CancelEnabled = true;
                }
                if (e.ProgressPercentage == 100)
                {
                    this.LoadingConnectorProgressBar.Text = SR.SageOM100DownloadFinish;
                }
                else
                {
                    // The percentage is formatted into the download text. For example, a report of
                    // 42 shows the in-progress message with 42, and exactly 100 switches to the
                    // finished message.
                    this.LoadingConnectorProgressBar.Text = String.Format(SR.SageOM100DownloadInProgress, e.ProgressPercentage.ToString());
                }
            }
            else if (e.UserState is Process)
            {
                // A Process payload means installation has started. Cancel stays disabled until
                // the completed handler changes the page or closes the form.
                this.WelcomeWizard.CancelEnabled = false;
                this.LoadingConnectorProgressBar.Text = SR.SageOM100InstallationInProgress;
            }
        }

        /// <summary>
        /// On failure in File mode the wizard closes with Cancel during a Sage OM100 install, or
        /// else steps back. In quick-connect mode it returns to the source page. On success
        /// quick-connect moves on to configuration, and File mode closes with OK during an install
        /// or returns to the connector list.
        /// </summary>
        private void LoadingConnectorBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int curIndex = this.WelcomeWizard.Pages.IndexOf(LoadingConnectorWizardPage);
            // A null result, or one that is not an IResult, counts as success. Only an IResult
            // whose IsOk is false takes the failure path.
            if (e.Result != null && e.Result is IResult && !((IResult)e.Result).IsOk)
            {
                if (OxApplication.CurrentApplication.ContextApplication.DataPlugMode == DataPlugModeEnum.File)
                {
                    // Only errors that carry details are shown. A failed result without text still
                    // closes or steps back, but silently.
                    if (((IResult)e.Result).IsError && !STRUtils.IsNullOrEmpty(((IResult)e.Result).ErrorDetails))
                    {
                        MessageBox.Show(((IResult)e.Result).ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.SageOM100InstallationInProgress)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    else
                    {
                        // In the full flow this steps back from the loading page to the expert
                        // list, where Cancel is enabled again.
                        this.WelcomeWizard.Back();
                        this.WelcomeWizard.CancelEnabled = true;
                    }
                }
                else if (OxApplication.CurrentApplication.ContextApplication.DataPlugMode == DataPlugModeEnum.ValnetiaDataPlug)
                {
                    if (((IResult)e.Result).IsError && !STRUtils.IsNullOrEmpty(((IResult)e.Result).ErrorDetails))
                    {
                        MessageBox.Show(((IResult)e.Result).ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // When the source page was removed at load, a failure leaves the wizard on the
                    // loading page with its buttons as AfterSwitchPages left them.
                    if (WelcomeWizard.Pages.Contains(ConnectorsSourceWizardPage))
                    {
                        this.WelcomeWizard.CancelEnabled = true;
                        this.WelcomeWizard.SelectedPage = ConnectorsSourceWizardPage;
                        this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.PluginsList);
                    }
                }
            }
            else
            {
                if (OxApplication.CurrentApplication.ContextApplication.DataPlugMode == DataPlugModeEnum.ValnetiaDataPlug)
                {
                    // Next from the loading page runs BeforeSwitchPages, which creates the
                    // configuration control or cancels and shows the error.
                    this.WelcomeWizard.Next();
                }
                else
                {
                    if (OxApplication.CurrentApplication.ContextApplication.DataPlugMode == DataPlugModeEnum.File)
                    {
                        if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.SageOM100InstallationInProgress)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            if (this.WelcomeWizard.Pages.Contains(ConnectorSelectionExpertModeWizardPage))
                            {
                                // In the full File flow this returns to the expert list once the
                                // installs have finished.
                                this.WelcomeWizard.Back();
                            }
                        }
                    }
                }
            }
            // The bar is hidden in every outcome, after the page has been changed or the close has
            // been requested.
            this.LoadingConnectorProgressBar.Visible = false;
        }

        /// <summary>
        /// Unloads the connector on the UI thread and waits until the state reports it unloaded. A
        /// missing handler is reported as ErrorTokenIsNotValid, and that state also ends the wait.
        /// </summary>
        private void UnLoadingConnectorBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            AbstractPlugInIdentityEventsHandler pluginSage = InnerServicesHelperQuickConnect.AppIdToPlugInHandler(_connectorSelected);
            if (pluginSage == null)
            {
                OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.ErrorTokenIsNotValid);
                return;
            }
            this.BeginInvoke(new Action<string>(pluginSage.UnLoadPlugIn), _connectorSelected);

            while (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates != DataPlugQuickConnectStatesEnum.ProductPluginUnloaded)
            {
                if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.ErrorTokenIsNotValid)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Hides the bar and returns to the source page when that page is still in the list. When
        /// it was removed at load, nothing else changes.
        /// </summary>
        private void UnLoadingConnectorBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            int curIndex = this.WelcomeWizard.Pages.IndexOf(LoadingConnectorWizardPage);
            this.LoadingConnectorProgressBar.Visible = false;
            if (WelcomeWizard.Pages.Contains(ConnectorsSourceWizardPage))
            {
                this.WelcomeWizard.WelcomeImage = InnerServicesHelperQuickConnect.LoadWelcomeWizardImage(WelcomeWizardStepsEnum.PluginsList);
                this.WelcomeWizard.CancelEnabled = true;
                this.WelcomeWizard.SelectedPage = ConnectorsSourceWizardPage;
            }
        }

        /// <summary>
        /// Creates the connector's settings control for one type and places it on the matching
        /// panel, replacing any earlier control of that type. The control is created through Invoke
        /// on the main form when called off its thread. Returns an error when no control is
        /// available or creation throws.
        /// </summary>
        private IResult LoadConnectorUserControl(SettingType type)
        {
            try
            {
                // The double cast through object compiles whatever type MainForm is declared as.
                // At runtime it fails for any other form type, and the catch turns that into an
                // error result.
                l_MainForm = (MainQuickConnect)(object)OxApplication.CurrentApplication.ContextApplication.MainForm;
                OxSharedUserControl sharedUs;
                if (l_MainForm != null && l_MainForm.InvokeRequired)
                {
                    // Invoke runs GetSettingsControl on the main form's thread with the connector
                    // id and type, and returns its result, cast back to OxSharedUserControl.
                    sharedUs = l_MainForm.Invoke(new Func<string, SettingType, OxSharedUserControl>(QuickConnectUCManager.GetSettingsControl), _connectorSelected, type) as OxSharedUserControl;
                }
                else
                {
                    sharedUs = QuickConnectUCManager.GetSettingsControl(_connectorSelected, type);
                }
                if (sharedUs != null)
                {
                    // Removing the old entry first stops the later Add from failing on a duplicate
                    // key when the same type is loaded again.
                    if (_operationsSettings.ContainsKey(type))
                    {
                        _operationsSettings.Remove(type);
                    }
                    OxPanel panel;
                    switch (type)
                    {
                        case SettingType.Configuration:
                            panel = this.ConnectorConfigurationPanel;
                            sharedUs.Dock = DockStyle.Fill;
                            break;
                        case SettingType.Product:
                            panel = this.ConnectorProductOperationsPanel;
                            break;
                        case SettingType.User:
                            panel = this.ConnectorUserOperationsPanel;
                            break;
                        case SettingType.Order:
                            panel = this.ConnectorOrderOperationsPanel;
                            break;
                        default:
                            panel = null;
                            break;
                    }
                    if (panel.Controls.Count > 0)
                    {
                        panel.Controls.Clear();
                    }
                    panel.Controls.Add(sharedUs);
                    // Centers the control in the panel. For example, a 600x400 panel and a 400x200
                    // control give Left 100 and Top 100. Configuration controls are docked to fill
                    // the panel instead.
                    sharedUs.Left = panel.Width / 2 - sharedUs.Width / 2;
                    sharedUs.Top = panel.Height / 2 - sharedUs.Height / 2;
                    // The entry is added only after the control is placed on its panel. If placing
                    // it throws, the type is left out of _operationsSettings, since the old entry
                    // was already removed.
                    _operationsSettings.Add(type, sharedUs);

                    return ResultServiceHelper.NewResultOK();
                }
            }
            catch (Exception exc)
            {
                return ResultServiceHelper.NewError(exc.Message);
            }
            // Reached when GetSettingsControl returns null for this connector and type. The
            // callers then cancel the page move and show the error.
            return ResultServiceHelper.NewError();
        }

        /// <summary>
        /// Cancel doubles as Finish. A running operation or load worker is asked to stop and the
        /// close is held back until it finishes. Otherwise the current selection is committed
        /// before the form closes.
        /// </summary>
        private void welcomeWizard_Cancel(object sender, CancelActionEventArgs e)
        {
            // The execution worker is checked first. DoWork honours its cancellation between
            // groups, and RunWorkerCompleted then closes the form, so this press only requests the
            // stop.
            if (_operationsExecutionBackgroundWorker.IsBusy)
            {
                _operationsExecutionBackgroundWorker.CancelAsync();
                this.WelcomeWizard.CancelEnabled = false;
                e.Cancel = true;
                _userClosing = true;
            }
            else if (_loadingConnectorBackgroundWorker != null && _loadingConnectorBackgroundWorker.IsBusy)
            {
                // e.Cancel keeps the form open and Cancel is disabled while the load worker winds
                // down. Its completed handler decides whether the wizard steps back, returns or
                // closes.
                _loadingConnectorBackgroundWorker.CancelAsync();
                this.WelcomeWizard.CancelEnabled = false;
                e.Cancel = true;
            }
            else
            {
                // Only the Finish label outside the ERP path starts the commit logic. A Cancel
                // label there falls through, and nothing is committed beyond marking the close as
                // user-driven.
                if (this.WelcomeWizard.CancelText == SR.Wizard_Finish && _dataPlugMainQuickConnectStatesEnum != DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
                {
                    _userClosing = true;
                    // Finishing from one of the early pages commits File mode when leaving the
                    // Excel/ERP or mode page. Excel also clears the unload connector settings, and
                    // the connector list commits its selection.
                    if (this.WelcomeWizard.SelectedPage == this.WelcomeWizardPage || this.WelcomeWizard.SelectedPage == this.ExcelOrERPSelectionWizardPage || this.WelcomeWizard.SelectedPage == this.dataPlugModeSelectionWizardPage || this.WelcomeWizard.SelectedPage == this.ConnectorSelectionExpertModeWizardPage)
                    {
                        if (this.WelcomeWizard.SelectedPage == this.ExcelOrERPSelectionWizardPage || this.WelcomeWizard.SelectedPage == this.dataPlugModeSelectionWizardPage)
                        {
                            OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.File;
                            if (InnerServicesHelper.DataAccount != null)
                            {
                                InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.File;
                            }

                            if (this.WelcomeWizard.SelectedPage == this.ExcelOrERPSelectionWizardPage && this.excelERPradioGroup.EditValue.ToString() == SR.ExcelCsvFile)
                            {
                                InnerServicesHelperQuickConnect.UpdateUnloadConnectorsSettings(null);
                            }
                        }
                        else if (this.WelcomeWizard.SelectedPage == this.ConnectorSelectionExpertModeWizardPage)
                        {
                            this.connectorsListUserControl.ConnectorsListValidateSelection(true);
                        }
                        // Stop the scheduler
                        this.syncScheduleTaskComponent.SyncScheduleTaskCloseForm -= syncScheduleTaskComponent_SyncScheduleTaskCloseForm;
                        // The handler is removed and then added again so that it is never
                        // subscribed twice.
                        this.syncScheduleTaskComponent.SyncScheduleTaskCloseForm += syncScheduleTaskComponent_SyncScheduleTaskCloseForm;
                        // A mode change recorded during the wizard flips the account to the
                        // opposite of the starting mode and saves it. The
                        // ModuleActivatedByClosingPlugInCfg state then makes FormClosing skip its
                        // own handling.
                        if (OxApplication.CurrentApplication.ContextApplication.InitDone && _dataPlugModeChanged)
                        {
                            if (_dataPlugModeFromEnum == DataPlugModeEnum.ValnetiaDataPlug)
                            {
                                OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.File;
                                if (InnerServicesHelper.DataAccount != null)
                                {
                                    InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.File;
                                }
                            }
                            else if (_dataPlugModeFromEnum == DataPlugModeEnum.File)
                            {
                                OxApplication.CurrentApplication.ContextApplication.DataPlugMode = DataPlugModeEnum.ValnetiaDataPlug;
                                if (InnerServicesHelper.DataAccount != null)
                                {
                                    InnerServicesHelper.DataAccount.DataPlugMode = (int)DataPlugModeEnum.ValnetiaDataPlug;
                                }
                            }
                            SaveAccountData();

                            OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.ModuleActivatedByClosingPlugInCfg);
                        }
                    }
                }
                else if (_dataPlugMainQuickConnectStatesEnum == DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
                {
                    // In the ERP start path every loaded control is validated on Finish. Only an
                    // invalid order page stops the close. The result is OK when the configuration
                    // validated and Abort otherwise.
                    if (_operationsSettings != null)
                    {
                        if (_operationsSettings.ContainsKey(SettingType.Configuration) && _operationsSettings[SettingType.Configuration] != null)
                        {
                            _connectionIsActive = _operationsSettings[SettingType.Configuration].UserValidate();
                        }
                        if (_operationsSettings.ContainsKey(SettingType.Product) && _operationsSettings[SettingType.Product] != null)
                        {
                            _operationsSettings[SettingType.Product].UserValidate();
                        }
                        if (_operationsSettings.ContainsKey(SettingType.User) && _operationsSettings[SettingType.User] != null)
                        {
                            _operationsSettings[SettingType.User].UserValidate();
                        }
                        if (_operationsSettings.ContainsKey(SettingType.Order) && _operationsSettings[SettingType.Order] != null && !_operationsSettings[SettingType.Order].UserValidate())
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    this.DialogResult = this._connectionIsActive ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Abort;
                }
            }
            // Set on every path, including those that set e.Cancel, so a later FormClosing does
            // not send the close through Cancel a second time.
            _userClosing = true;
        }

        /// <summary>
        /// A close not started through the wizard (for example the window's close box) is routed
        /// through the Cancel button once, so the same commit logic runs.
        /// </summary>
        private void WelcomeWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_userClosing && _dataPlugMainQuickConnectStatesEnum != DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
            {
                // PerformClick re-enters welcomeWizard_Cancel, which sets _userClosing. The close
                // then continues after this return without running the result logic below.
                this.WelcomeWizard.buttonCancel.PerformClick();
                this._userClosing = true;
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // These states mean the close was already handled by the cancel logic or by the
                // Sage OM100 install path.
                if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.ModuleActivatedByClosingPlugInCfg)
                {
                    return;
                }
                else if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.SageOM100InstallationInProgress)
                {
                    return;
                }
                // Treated as a cancel: Cancel still reads Cancel on one of the early pages, or the
                // form is on the source page, or it is on configuration without an active
                // connection (outside the ERP start path). Everything else closes as a completed
                // setup.
                if (this.WelcomeWizard.CancelText == SR.Cancel && (this.WelcomeWizard.SelectedPage == this.WelcomeWizardPage || this.WelcomeWizard.SelectedPage == this.ExcelOrERPSelectionWizardPage || this.WelcomeWizard.SelectedPage == this.dataPlugModeSelectionWizardPage || this.WelcomeWizard.SelectedPage == this.ConnectorSelectionExpertModeWizardPage)
                    || (this.WelcomeWizard.SelectedPage == this.ConnectorsSourceWizardPage || (this.WelcomeWizard.SelectedPage == this.ConnectorConfigurationWizardPage && !_connectionIsActive && _dataPlugMainQuickConnectStatesEnum != DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)))
                {
                    this.DialogResult = DialogResult.Cancel;
                    OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.ModuleConfigurationCancel);
                    // When cancelling after a successful sign-in, the account record for this
                    // identity is deleted.
                    if (activateAuth)
                    {
                        if (!errorAuthentication)
                        {
                            {
                                IDataResult<int> result = new DataResultService<int>();

                                using (AccountCRUDService service = new AccountCRUDService())
                                {
                                    // Selects the account rows whose ID equals the identity's
                                    // account id. Only the first match is passed to DeleteAccount.
                                    IITCCritere critere = new ITCEqualExpression("ID", InnerServicesHelper.Identity.AccountId);
                                    IList<IDataAccount> dusers = service.Select(critere);

                                    if (CollectionUtils.IsElementListe(dusers))
                                    {
                                        ResetData.DeleteAccount(InnerServicesHelper.Identity, dusers[0], service);
                                    }
                                }
                            }
                        }
                    }

                    if (cancelWelcomeWizardHandler != null)
                    {
                        cancelWelcomeWizardHandler();
                    }
                }
                else
                {
                    if (_dataPlugMainQuickConnectStatesEnum == DataPlugQuickConnectStatesEnum.ERPConnectionStartByflag)
                    {
                        this.DialogResult = this._connectionIsActive ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Abort;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;

                        // Closing as a completed setup saves the account when it holds a token and
                        // signals the main quick-connect state.
                        SaveAccountData();
                        OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.ModuleActivatedByClosingClosingMainQuickConnect);
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Choosing a Sage connector checks that no other Sage OM100 version conflicts with the
        /// queued installs. Next stays disabled until a connector without a conflict is selected.
        /// </summary>
        private void connectorRadioButton_EditValueChanged(object sender, EventArgs e)
        {
            object editValue = this.connectorRadioButton.EditValue;
            // EBP and any other value skip the SageOM100 conflict check and enable Next straight
            // away. Only the four SageGC100 values load a handler and check it.
            if (editValue.ToString() == InternalSR.SageGC100cv5 || editValue.ToString() == InternalSR.SageGC100cv6 || editValue.ToString() == InternalSR.SageGC100cv7 || editValue.ToString() == InternalSR.SageGC100cv8)
            {
                AbstractPlugInIdentityEventsHandler pluginHandlerSageFR_100_c = null;
                if (editValue.ToString() == InternalSR.SageGC100cv5)
                {
                    pluginHandlerSageFR_100_c = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v5_Handler>();
                }
                if (editValue.ToString() == InternalSR.SageGC100cv6)
                {
                    pluginHandlerSageFR_100_c = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v6_Handler>();
                }
                if (editValue.ToString() == InternalSR.SageGC100cv7)
                {
                    pluginHandlerSageFR_100_c = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v7_Handler>();
                }
                if (editValue.ToString() == InternalSR.SageGC100cv8)
                {
                    pluginHandlerSageFR_100_c = InnerServicesHelperQuickConnect.LoadPlugInHandler<LoadPlugInSageFR_100_c_v8_Handler>();
                }
                IDataResult<bool> result = InnerServicesHelperQuickConnect.IsNoOtherSageOMAlreadyInstalled(pluginHandlerSageFR_100_c, this._sage100OMToInstalledList, null);
                if (!result.IsOk)
                {
                    MessageBox.Show(result.ErrorDetails, SR.ValnetiaDataPlug, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.WelcomeWizard.NextEnabled = false;

                    return;
                }
            }
            this.WelcomeWizard.NextEnabled = true;
        }

        /// <summary>
        /// Keeps Next, the Cancel/Finish text and the title in step with the mode choice, and
        /// records whether the choice changes the starting mode. Quick-connect from a File start
        /// finishes on Cancel. Advanced mode can continue only when some connector is installed.
        /// </summary>
        private void connectorsModeRadioButton_EditValueChanged(object sender, EventArgs e)
        {
            object editValue = this.connectorsModeRadioButton.EditValue;
            // The flag is reset on every change, so switching back to the mode the wizard started
            // in undoes an earlier mode change.
            _dataPlugModeChanged = false;
            if (editValue.ToString() == SR.MainQuickConnectName)
            {
                // Coming from File mode, quick-connect counts as a mode switch that ends with
                // Finish instead of continuing with Next.
                if (_dataPlugModeFromEnum == DataPlugModeEnum.File)
                {
                    this.WelcomeWizard.NextEnabled = false;
                    this.WelcomeWizard.CancelText = SR.Wizard_Finish;
                    this.Text = SR.ValnetiaDataPlug + " " + SR.MainQuickConnectName;
                    _dataPlugModeChanged = true;
                }
                else
                {
                    this.WelcomeWizard.NextEnabled = true;
                    this.WelcomeWizard.CancelText = SR.Cancel;
                    this.Text = SR.ValnetiaDataPlug + " " + SR.MainQuickConnectName;
                }
            }
            else if (editValue.ToString() == SR.DemoAdvancedModeName)
            {
                // For example, with two installed connectors Next is enabled and Cancel reads
                // Cancel. With none or a null list, Next is disabled and Cancel reads Finish.
                this.WelcomeWizard.NextEnabled = _pluginHandlerInstalled != null && _pluginHandlerInstalled.Count > 0;
                this.WelcomeWizard.CancelText = (_pluginHandlerInstalled == null || _pluginHandlerInstalled.Count == 0) ? SR.Wizard_Finish : SR.Cancel;
                this.Text = SR.ValnetiaDataPlug + " " + SR.DemoAdvancedModeName;

                // Advanced mode counts as a change when the wizard started in quick-connect mode.
                // It also counts when the start mode is unknown but the main quick-connect form is
                // already up and initialised.
                if (_dataPlugModeFromEnum == DataPlugModeEnum.ValnetiaDataPlug || (!_dataPlugModeFromEnum.HasValue && OxApplication.CurrentApplication.ContextApplication.MainFormDefined && OxApplication.CurrentApplication.ContextApplication.MainForm is MainQuickConnect && OxApplication.CurrentApplication.ContextApplication.InitDone))
                {
                    // Case when main quick connect mode is started and advanced mode selected and changed previously.
                    // Activate the dataplug mode change only when quick connect is started from parameters and doesn't be started in advanced mode when changement operation to quick connect in progress
                    _dataPlugModeChanged = true;
                }
            }
        }

        /// <summary>
        /// Choosing Excel ends the wizard on Finish and counts as a mode change when it started in
        /// quick-connect mode. ERP continues with Next.
        /// </summary>
        private void excelERPradioGroup_EditValueChanged(object sender, EventArgs e)
        {
            object editValue = this.excelERPradioGroup.EditValue;
            _dataPlugModeChanged = false;
            if (editValue.ToString() == SR.ExcelCsvFile)
            {
                this.WelcomeWizard.NextEnabled = false;
                this.WelcomeWizard.CancelText = SR.Wizard_Finish;
                if (_dataPlugModeFromEnum == DataPlugModeEnum.ValnetiaDataPlug)
                {
                    _dataPlugModeChanged = true;
                }
            }
            else if (editValue.ToString() == SR.ERPConnection)
            {
                this.WelcomeWizard.NextEnabled = true;
                this.WelcomeWizard.CancelText = SR.Cancel;
            }
        }

        /// <summary>
        /// Callback from the connector list. When Sage OM100 plugins still need installing, the
        /// list passed in is kept and Next is allowed. Otherwise nothing is queued and the wizard
        /// ends on Finish.
        /// </summary>
        private void SageOM100ConnectorsNotInstalled(bool sageOM100PluginsNotInstalled, object sage100OMToInstall)
        {
            // The previous list is dropped first, so a false report or an argument that is not a
            // handler list leaves nothing queued for the load worker.
            this._sage100OMToInstalledList = null;
            if (sageOM100PluginsNotInstalled)
            {
                this.WelcomeWizard.NextEnabled = true;
                this.WelcomeWizard.CancelText = SR.Cancel;
                if (sage100OMToInstall != null && sage100OMToInstall is List<AbstractPlugInIdentityEventsHandler>)
                {
                    this._sage100OMToInstalledList = sage100OMToInstall as List<AbstractPlugInIdentityEventsHandler>;
                }
            }
            else
            {
                this.WelcomeWizard.NextEnabled = false;
                this.WelcomeWizard.CancelText = SR.Wizard_Finish;
            }
        }

        /// <summary>
        /// Opens the restore wizard from the welcome page. ShowDialog blocks until it closes, and
        /// the result is then read from its dataBaseRestored field.
        /// </summary>
        private void restoreDataButton_Click(object sender, EventArgs e)
        {
            using (RestoreDataWizard wizard = new RestoreDataWizard())
            {
                wizard.ShowDialog();
                // A successful restore ends the whole process at once with exit code 0.
                if (wizard.dataBaseRestored)
                    Environment.Exit(0);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates every page and control, applies the localized resources and
        /// subscribes the page, cancel, load and close handlers. It adds the twelve pages in the
        /// order the index arithmetic expects, and the constructor overwrites the radio item values
        /// afterwards. The sync component's close handler subscribed here is the one
        /// welcomeWizard_Cancel removes and adds again.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeWizardForm));
            this.imagefolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.firstSourceImagesPathButton = new OxButton();
            this.syncScheduleTaskComponent = new SyncScheduleTaskComponent();
            this.WelcomeWizard = new OxWizard();
            this.WelcomeWizardPage = new OxWizardPage();
            this.restoreDataButton = new OxButton();
            this.authenticationLabel = new System.Windows.Forms.RichTextBox();
            this.DescriptionWelcomeWizardLabel = new OxLabel();
            this.oxLabel2 = new OxLabel();
            this.finishWizardPage = new OxWizardPage();
            this.ExecutionOperationsWizardPage = new OxWizardPage();
            this.userValidatedImage = new OxLabel();
            this.productValidatedImage = new OxLabel();
            this.executionProcessStepLabel = new OxLabel();
            this.oxLabel19 = new OxLabel();
            this.productProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.userProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.orderValidatedImage = new OxLabel();
            this.orderProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.executionOperationsLabel = new System.Windows.Forms.RichTextBox();
            this.ConnectorOrderOperationsWizardPage = new OxWizardPage();
            this.exportOrdersStepLabel = new OxLabel();
            this.oxLabel17 = new OxLabel();
            this.ConnectorOrderOperationsPanel = new OxPanel();
            this.ConnectorCustomerOperationsWizardPage = new OxWizardPage();
            this.importCustomersStepLabel = new OxLabel();
            this.oxLabel15 = new OxLabel();
            this.ConnectorUserOperationsPanel = new OxPanel();
            this.ConnectorProductOperationsWizardPage = new OxWizardPage();
            this.importItemsStepLabel = new OxLabel();
            this.oxLabel13 = new OxLabel();
            this.ConnectorProductOperationsPanel = new OxPanel();
            this.ConnectorConfigurationWizardPage = new OxWizardPage();
            this.ConnectorConfigurationPanel = new OxPanel();
            this.ConnectorSettingsStepLabel = new OxLabel();
            this.oxLabel11 = new OxLabel();
            this.labelFolderConnector = new OxLabel();
            this.LoadingConnectorWizardPage = new OxWizardPage();
            this.selectedConnectorRadioButton = new DevExpress.XtraEditors.RadioGroup();
            this.loadingConnectorLabelStep = new OxLabel();
            this.connectorDownloadedLabel = new OxLabel();
            this.LoadingConnectorProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.ConnectorSelectionExpertModeWizardPage = new OxWizardPage();
            this.oxLabel1 = new OxLabel();
            this.oxLabel20 = new OxLabel();
            this.ConnectorsSourceWizardPage = new OxWizardPage();
            this.connectorRadioButton = new DevExpress.XtraEditors.RadioGroup();
            this.connectorSelectionStepLabel = new OxLabel();
            this.oxLabel8 = new OxLabel();
            this.dataPlugModeSelectionWizardPage = new OxWizardPage();
            this.oxTextBox2 = new OxTextBox();
            this.oxTextBox4 = new OxTextBox();
            this.oxLabel5 = new OxLabel();
            this.oxLabel6 = new OxLabel();
            this.connectorsModeRadioButton = new DevExpress.XtraEditors.RadioGroup();
            this.ExcelOrERPSelectionWizardPage = new OxWizardPage();
            this.oxTextBox1 = new OxTextBox();
            this.oxTextBox3 = new OxTextBox();
            this.oxLabel4 = new OxLabel();
            this.excelERPradioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.connectorsListUserControl = new ConnectorsListUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
            this.WelcomeWizard.SuspendLayout();
            this.WelcomeWizardPage.SuspendLayout();
            this.ExecutionOperationsWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressBar.Properties)).BeginInit();
            this.ConnectorOrderOperationsWizardPage.SuspendLayout();
            this.ConnectorCustomerOperationsWizardPage.SuspendLayout();
            this.ConnectorProductOperationsWizardPage.SuspendLayout();
            this.ConnectorConfigurationWizardPage.SuspendLayout();
            this.LoadingConnectorWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedConnectorRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadingConnectorProgressBar.Properties)).BeginInit();
            this.ConnectorSelectionExpertModeWizardPage.SuspendLayout();
            this.ConnectorsSourceWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectorRadioButton.Properties)).BeginInit();
            this.dataPlugModeSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectorsModeRadioButton.Properties)).BeginInit();
            this.ExcelOrERPSelectionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelERPradioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // firstSourceImagesPathButton
            // 
            resources.ApplyResources(this.firstSourceImagesPathButton, "firstSourceImagesPathButton");
            this.firstSourceImagesPathButton.Name = "firstSourceImagesPathButton";
            this.firstSourceImagesPathButton.UseVisualStyleBackColor = true;
            // 
            // syncScheduleTaskComponent
            // 
            this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
            this.syncScheduleTaskComponent.MBoxStyle = MessageBoxStyle.Information;
            resources.ApplyResources(this.syncScheduleTaskComponent, "syncScheduleTaskComponent");
            this.syncScheduleTaskComponent.Owner = this;
            this.syncScheduleTaskComponent.PaternCaption = null;
            this.syncScheduleTaskComponent.PaternMessage = null;
            this.syncScheduleTaskComponent.RestoreStateSchedulerTasks = false;
            this.syncScheduleTaskComponent.SyncType = SyncScheduleTaskType.StopAll;
            this.syncScheduleTaskComponent.SyncScheduleTaskCloseForm += new SyncScheduleTaskCloseFormHandler(this.syncScheduleTaskComponent_SyncScheduleTaskCloseForm);
            // 
            // WelcomeWizard
            // 
            this.WelcomeWizard.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("WelcomeWizard.Appearance.ForeColor")));
            this.WelcomeWizard.Appearance.Options.UseFont = true;
            this.WelcomeWizard.Appearance.Options.UseForeColor = true;
            this.WelcomeWizard.Controls.Add(this.finishWizardPage);
            this.WelcomeWizard.Controls.Add(this.ExecutionOperationsWizardPage);
            this.WelcomeWizard.Controls.Add(this.ConnectorOrderOperationsWizardPage);
            this.WelcomeWizard.Controls.Add(this.ConnectorCustomerOperationsWizardPage);
            this.WelcomeWizard.Controls.Add(this.ConnectorProductOperationsWizardPage);
            this.WelcomeWizard.Controls.Add(this.ConnectorConfigurationWizardPage);
            this.WelcomeWizard.Controls.Add(this.LoadingConnectorWizardPage);
            this.WelcomeWizard.Controls.Add(this.ConnectorSelectionExpertModeWizardPage);
            this.WelcomeWizard.Controls.Add(this.ConnectorsSourceWizardPage);
            this.WelcomeWizard.Controls.Add(this.dataPlugModeSelectionWizardPage);
            this.WelcomeWizard.Controls.Add(this.ExcelOrERPSelectionWizardPage);
            this.WelcomeWizard.Controls.Add(this.WelcomeWizardPage);
            this.WelcomeWizard.EnabledManagerControlsBackgroundWorker = true;
            resources.ApplyResources(this.WelcomeWizard, "WelcomeWizard");
            this.WelcomeWizard.Name = "WelcomeWizard";
            this.WelcomeWizard.Pages.AddRange(new OxWizardPage[] {
            this.WelcomeWizardPage,
            this.ExcelOrERPSelectionWizardPage,
            this.dataPlugModeSelectionWizardPage,
            this.ConnectorsSourceWizardPage,
            this.ConnectorSelectionExpertModeWizardPage,
            this.LoadingConnectorWizardPage,
            this.ConnectorConfigurationWizardPage,
            this.ConnectorProductOperationsWizardPage,
            this.ConnectorCustomerOperationsWizardPage,
            this.ConnectorOrderOperationsWizardPage,
            this.ExecutionOperationsWizardPage,
            this.finishWizardPage});
            this.WelcomeWizard.BeforeSwitchPages += new OxWizard.BeforeSwitchPagesEventHandler(this.welcomeWizard_BeforeSwitchPages);
            this.WelcomeWizard.AfterSwitchPages += new OxWizard.AfterSwitchPagesEventHandler(this.WelcomeWizard_AfterSwitchPages);
            this.WelcomeWizard.Cancel += new OxWizard.CancelActionEventHandler(this.welcomeWizard_Cancel);
            // 
            // WelcomeWizardPage
            // 
            this.WelcomeWizardPage.Controls.Add(this.restoreDataButton);
            this.WelcomeWizardPage.Controls.Add(this.authenticationLabel);
            this.WelcomeWizardPage.Controls.Add(this.DescriptionWelcomeWizardLabel);
            this.WelcomeWizardPage.Controls.Add(this.oxLabel2);
            this.WelcomeWizardPage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.Disabled;
            this.WelcomeWizardPage.ForeColor = System.Drawing.Color.FromArgb(27, 57, 94);
            resources.ApplyResources(this.WelcomeWizardPage, "WelcomeWizardPage");
            this.WelcomeWizardPage.Name = "WelcomeWizardPage";
            this.WelcomeWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // restoreDataButton
            // 
            this.restoreDataButton.ButtonStyle = BorderStyles.HotFlat;
            resources.ApplyResources(this.restoreDataButton, "restoreDataButton");
            this.restoreDataButton.Name = "restoreDataButton";
            this.restoreDataButton.UseVisualStyleBackColor = false;
            this.restoreDataButton.Click += new System.EventHandler(this.restoreDataButton_Click);
            // 
            // authenticationLabel
            // 
            this.authenticationLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.authenticationLabel, "authenticationLabel");
            this.authenticationLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.authenticationLabel.Name = "authenticationLabel";
            // 
            // DescriptionWelcomeWizardLabel
            // 
            this.DescriptionWelcomeWizardLabel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DescriptionWelcomeWizardLabel, "DescriptionWelcomeWizardLabel");
            this.DescriptionWelcomeWizardLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.DescriptionWelcomeWizardLabel.Name = "DescriptionWelcomeWizardLabel";
            // 
            // oxLabel2
            // 
            resources.ApplyResources(this.oxLabel2, "oxLabel2");
            this.oxLabel2.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel2.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel2.Name = "oxLabel2";
            // 
            // finishWizardPage
            // 
            resources.ApplyResources(this.finishWizardPage, "finishWizardPage");
            this.finishWizardPage.Name = "finishWizardPage";
            this.finishWizardPage.Style = OxWizardPageStyle.Finish;
            // 
            // ExecutionOperationsWizardPage
            // 
            this.ExecutionOperationsWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.ExecutionOperationsWizardPage.Controls.Add(this.userValidatedImage);
            this.ExecutionOperationsWizardPage.Controls.Add(this.productValidatedImage);
            this.ExecutionOperationsWizardPage.Controls.Add(this.executionProcessStepLabel);
            this.ExecutionOperationsWizardPage.Controls.Add(this.oxLabel19);
            this.ExecutionOperationsWizardPage.Controls.Add(this.productProgressBar);
            this.ExecutionOperationsWizardPage.Controls.Add(this.userProgressBar);
            this.ExecutionOperationsWizardPage.Controls.Add(this.orderValidatedImage);
            this.ExecutionOperationsWizardPage.Controls.Add(this.orderProgressBar);
            this.ExecutionOperationsWizardPage.Controls.Add(this.executionOperationsLabel);
            resources.ApplyResources(this.ExecutionOperationsWizardPage, "ExecutionOperationsWizardPage");
            this.ExecutionOperationsWizardPage.Name = "ExecutionOperationsWizardPage";
            this.ExecutionOperationsWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // userValidatedImage
            // 
            this.userValidatedImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.userValidatedImage, "userValidatedImage");
            this.userValidatedImage.ForeColor = System.Drawing.Color.FromArgb(27, 57, 95);
            this.userValidatedImage.Name = "userValidatedImage";
            // 
            // productValidatedImage
            // 
            this.productValidatedImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.productValidatedImage, "productValidatedImage");
            this.productValidatedImage.ForeColor = System.Drawing.Color.FromArgb(27, 57, 95);
            this.productValidatedImage.Name = "productValidatedImage";
            // 
            // executionProcessStepLabel
            // 
            resources.ApplyResources(this.executionProcessStepLabel, "executionProcessStepLabel");
            this.executionProcessStepLabel.BackColor = System.Drawing.SystemColors.Window;
            this.executionProcessStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.executionProcessStepLabel.Name = "executionProcessStepLabel";
            // 
            // oxLabel19
            // 
            resources.ApplyResources(this.oxLabel19, "oxLabel19");
            this.oxLabel19.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel19.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel19.Name = "oxLabel19";
            // 
            // productProgressBar
            // 
            resources.ApplyResources(this.productProgressBar, "productProgressBar");
            this.productProgressBar.Name = "productProgressBar";
            this.productProgressBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("productProgressBar.Properties.Appearance.BackColor")));
            this.productProgressBar.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("productProgressBar.Properties.Appearance.BackColor2")));
            this.productProgressBar.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("productProgressBar.Properties.Appearance.BorderColor")));
            this.productProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("productProgressBar.Properties.Appearance.Font")));
            this.productProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("productProgressBar.Properties.Appearance.ForeColor")));
            this.productProgressBar.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.productProgressBar.Properties.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.productProgressBar.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("productProgressBar.Properties.AppearanceDisabled.BackColor")));
            this.productProgressBar.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("productProgressBar.Properties.AppearanceFocused.BackColor")));
            this.productProgressBar.Properties.BorderStyle = BorderStyles.Simple;
            this.productProgressBar.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.productProgressBar.Properties.EditFormat.FormatType = FormatType.Custom;
            this.productProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.productProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.productProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.productProgressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.productProgressBar.Properties.ProgressViewStyle = ProgressViewStyle.Broken;
            this.productProgressBar.Properties.ShowTitle = true;
            this.productProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.productProgressBar.Properties.Stopped = true;
            this.productProgressBar.ShowToolTips = false;
            // 
            // userProgressBar
            // 
            resources.ApplyResources(this.userProgressBar, "userProgressBar");
            this.userProgressBar.Name = "userProgressBar";
            this.userProgressBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("userProgressBar.Properties.Appearance.BackColor")));
            this.userProgressBar.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("userProgressBar.Properties.Appearance.BackColor2")));
            this.userProgressBar.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("userProgressBar.Properties.Appearance.BorderColor")));
            this.userProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("userProgressBar.Properties.Appearance.Font")));
            this.userProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("userProgressBar.Properties.Appearance.ForeColor")));
            this.userProgressBar.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.userProgressBar.Properties.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.userProgressBar.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("userProgressBar.Properties.AppearanceDisabled.BackColor")));
            this.userProgressBar.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("userProgressBar.Properties.AppearanceFocused.BackColor")));
            this.userProgressBar.Properties.BorderStyle = BorderStyles.Simple;
            this.userProgressBar.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.userProgressBar.Properties.EditFormat.FormatType = FormatType.Custom;
            this.userProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.userProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.userProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.userProgressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.userProgressBar.Properties.ProgressViewStyle = ProgressViewStyle.Broken;
            this.userProgressBar.Properties.ShowTitle = true;
            this.userProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.userProgressBar.Properties.Stopped = true;
            this.userProgressBar.ShowToolTips = false;
            // 
            // orderValidatedImage
            // 
            this.orderValidatedImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.orderValidatedImage, "orderValidatedImage");
            this.orderValidatedImage.ForeColor = System.Drawing.Color.FromArgb(27, 57, 95);
            this.orderValidatedImage.Name = "orderValidatedImage";
            // 
            // orderProgressBar
            // 
            resources.ApplyResources(this.orderProgressBar, "orderProgressBar");
            this.orderProgressBar.Name = "orderProgressBar";
            this.orderProgressBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.Appearance.BackColor")));
            this.orderProgressBar.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.Appearance.BackColor2")));
            this.orderProgressBar.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.Appearance.BorderColor")));
            this.orderProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("orderProgressBar.Properties.Appearance.Font")));
            this.orderProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.Appearance.ForeColor")));
            this.orderProgressBar.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.orderProgressBar.Properties.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.orderProgressBar.Properties.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.orderProgressBar.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.AppearanceDisabled.BackColor")));
            this.orderProgressBar.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.AppearanceFocused.BackColor")));
            this.orderProgressBar.Properties.BorderStyle = BorderStyles.Simple;
            this.orderProgressBar.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.orderProgressBar.Properties.EditFormat.FormatType = FormatType.Custom;
            this.orderProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.orderProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.orderProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.orderProgressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.orderProgressBar.Properties.ProgressViewStyle = ProgressViewStyle.Broken;
            this.orderProgressBar.Properties.ShowTitle = true;
            this.orderProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.orderProgressBar.Properties.Stopped = true;
            this.orderProgressBar.ShowToolTips = false;
            // 
            // executionOperationsLabel
            // 
            this.executionOperationsLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.executionOperationsLabel, "executionOperationsLabel");
            this.executionOperationsLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.executionOperationsLabel.Name = "executionOperationsLabel";
            // 
            // ConnectorOrderOperationsWizardPage
            // 
            this.ConnectorOrderOperationsWizardPage.Controls.Add(this.exportOrdersStepLabel);
            this.ConnectorOrderOperationsWizardPage.Controls.Add(this.oxLabel17);
            this.ConnectorOrderOperationsWizardPage.Controls.Add(this.ConnectorOrderOperationsPanel);
            resources.ApplyResources(this.ConnectorOrderOperationsWizardPage, "ConnectorOrderOperationsWizardPage");
            this.ConnectorOrderOperationsWizardPage.Name = "ConnectorOrderOperationsWizardPage";
            this.ConnectorOrderOperationsWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // exportOrdersStepLabel
            // 
            resources.ApplyResources(this.exportOrdersStepLabel, "exportOrdersStepLabel");
            this.exportOrdersStepLabel.BackColor = System.Drawing.SystemColors.Window;
            this.exportOrdersStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.exportOrdersStepLabel.Name = "exportOrdersStepLabel";
            // 
            // oxLabel17
            // 
            resources.ApplyResources(this.oxLabel17, "oxLabel17");
            this.oxLabel17.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel17.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel17.Name = "oxLabel17";
            // 
            // ConnectorOrderOperationsPanel
            // 
            this.ConnectorOrderOperationsPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ConnectorOrderOperationsPanel, "ConnectorOrderOperationsPanel");
            this.ConnectorOrderOperationsPanel.Name = "ConnectorOrderOperationsPanel";
            // 
            // ConnectorCustomerOperationsWizardPage
            // 
            this.ConnectorCustomerOperationsWizardPage.Controls.Add(this.importCustomersStepLabel);
            this.ConnectorCustomerOperationsWizardPage.Controls.Add(this.oxLabel15);
            this.ConnectorCustomerOperationsWizardPage.Controls.Add(this.ConnectorUserOperationsPanel);
            resources.ApplyResources(this.ConnectorCustomerOperationsWizardPage, "ConnectorCustomerOperationsWizardPage");
            this.ConnectorCustomerOperationsWizardPage.Name = "ConnectorCustomerOperationsWizardPage";
            this.ConnectorCustomerOperationsWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // importCustomersStepLabel
            // 
            resources.ApplyResources(this.importCustomersStepLabel, "importCustomersStepLabel");
            this.importCustomersStepLabel.BackColor = System.Drawing.SystemColors.Window;
            this.importCustomersStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.importCustomersStepLabel.Name = "importCustomersStepLabel";
            // 
            // oxLabel15
            // 
            resources.ApplyResources(this.oxLabel15, "oxLabel15");
            this.oxLabel15.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel15.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel15.Name = "oxLabel15";
            // 
            // ConnectorUserOperationsPanel
            // 
            this.ConnectorUserOperationsPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ConnectorUserOperationsPanel, "ConnectorUserOperationsPanel");
            this.ConnectorUserOperationsPanel.Name = "ConnectorUserOperationsPanel";
            // 
            // ConnectorProductOperationsWizardPage
            // 
            this.ConnectorProductOperationsWizardPage.Controls.Add(this.importItemsStepLabel);
            this.ConnectorProductOperationsWizardPage.Controls.Add(this.oxLabel13);
            this.ConnectorProductOperationsWizardPage.Controls.Add(this.ConnectorProductOperationsPanel);
            resources.ApplyResources(this.ConnectorProductOperationsWizardPage, "ConnectorProductOperationsWizardPage");
            this.ConnectorProductOperationsWizardPage.Name = "ConnectorProductOperationsWizardPage";
            this.ConnectorProductOperationsWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // importItemsStepLabel
            // 
            resources.ApplyResources(this.importItemsStepLabel, "importItemsStepLabel");
            this.importItemsStepLabel.BackColor = System.Drawing.SystemColors.Window;
            this.importItemsStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.importItemsStepLabel.Name = "importItemsStepLabel";
            // 
            // oxLabel13
            // 
            resources.ApplyResources(this.oxLabel13, "oxLabel13");
            this.oxLabel13.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel13.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel13.Name = "oxLabel13";
            // 
            // ConnectorProductOperationsPanel
            // 
            this.ConnectorProductOperationsPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ConnectorProductOperationsPanel, "ConnectorProductOperationsPanel");
            this.ConnectorProductOperationsPanel.Name = "ConnectorProductOperationsPanel";
            // 
            // ConnectorConfigurationWizardPage
            // 
            this.ConnectorConfigurationWizardPage.Controls.Add(this.ConnectorConfigurationPanel);
            this.ConnectorConfigurationWizardPage.Controls.Add(this.ConnectorSettingsStepLabel);
            this.ConnectorConfigurationWizardPage.Controls.Add(this.oxLabel11);
            this.ConnectorConfigurationWizardPage.Controls.Add(this.labelFolderConnector);
            this.ConnectorConfigurationWizardPage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.Disabled;
            resources.ApplyResources(this.ConnectorConfigurationWizardPage, "ConnectorConfigurationWizardPage");
            this.ConnectorConfigurationWizardPage.Name = "ConnectorConfigurationWizardPage";
            this.ConnectorConfigurationWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // ConnectorConfigurationPanel
            // 
            this.ConnectorConfigurationPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ConnectorConfigurationPanel, "ConnectorConfigurationPanel");
            this.ConnectorConfigurationPanel.Name = "ConnectorConfigurationPanel";
            // 
            // ConnectorSettingsStepLabel
            // 
            resources.ApplyResources(this.ConnectorSettingsStepLabel, "ConnectorSettingsStepLabel");
            this.ConnectorSettingsStepLabel.BackColor = System.Drawing.SystemColors.Window;
            this.ConnectorSettingsStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.ConnectorSettingsStepLabel.Name = "ConnectorSettingsStepLabel";
            // 
            // oxLabel11
            // 
            resources.ApplyResources(this.oxLabel11, "oxLabel11");
            this.oxLabel11.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel11.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel11.Name = "oxLabel11";
            // 
            // labelFolderConnector
            // 
            resources.ApplyResources(this.labelFolderConnector, "labelFolderConnector");
            this.labelFolderConnector.BackColor = System.Drawing.Color.White;
            this.labelFolderConnector.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.labelFolderConnector.Name = "labelFolderConnector";
            // 
            // LoadingConnectorWizardPage
            // 
            this.LoadingConnectorWizardPage.Controls.Add(this.selectedConnectorRadioButton);
            this.LoadingConnectorWizardPage.Controls.Add(this.loadingConnectorLabelStep);
            this.LoadingConnectorWizardPage.Controls.Add(this.connectorDownloadedLabel);
            this.LoadingConnectorWizardPage.Controls.Add(this.LoadingConnectorProgressBar);
            this.LoadingConnectorWizardPage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.Disabled;
            this.LoadingConnectorWizardPage.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            resources.ApplyResources(this.LoadingConnectorWizardPage, "LoadingConnectorWizardPage");
            this.LoadingConnectorWizardPage.Name = "LoadingConnectorWizardPage";
            this.LoadingConnectorWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // selectedConnectorRadioButton
            // 
            resources.ApplyResources(this.selectedConnectorRadioButton, "selectedConnectorRadioButton");
            this.selectedConnectorRadioButton.Name = "selectedConnectorRadioButton";
            this.selectedConnectorRadioButton.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.Appearance.BackColor")));
            this.selectedConnectorRadioButton.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.Appearance.BackColor2")));
            this.selectedConnectorRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectedConnectorRadioButton.Properties.Appearance.Font")));
            this.selectedConnectorRadioButton.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.Appearance.ForeColor")));
            this.selectedConnectorRadioButton.Properties.Appearance.Options.UseBackColor = true;
            this.selectedConnectorRadioButton.Properties.Appearance.Options.UseFont = true;
            this.selectedConnectorRadioButton.Properties.Appearance.Options.UseForeColor = true;
            this.selectedConnectorRadioButton.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.AppearanceDisabled.BackColor")));
            this.selectedConnectorRadioButton.Properties.AppearanceDisabled.BackColor2 = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.AppearanceDisabled.BackColor2")));
            this.selectedConnectorRadioButton.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.AppearanceFocused.BackColor")));
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.BackColor2 = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.AppearanceFocused.BackColor2")));
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.AppearanceFocused.BorderColor")));
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("selectedConnectorRadioButton.Properties.AppearanceFocused.ForeColor")));
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.selectedConnectorRadioButton.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.selectedConnectorRadioButton.Properties.BorderStyle = BorderStyles.NoBorder;
            this.selectedConnectorRadioButton.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(resources.GetString("selectedConnectorRadioButton.Properties.Items"), resources.GetString("selectedConnectorRadioButton.Properties.Items1"))});
            this.selectedConnectorRadioButton.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // loadingConnectorLabelStep
            // 
            resources.ApplyResources(this.loadingConnectorLabelStep, "loadingConnectorLabelStep");
            this.loadingConnectorLabelStep.BackColor = System.Drawing.SystemColors.Window;
            this.loadingConnectorLabelStep.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.loadingConnectorLabelStep.Name = "loadingConnectorLabelStep";
            // 
            // connectorDownloadedLabel
            // 
            this.connectorDownloadedLabel.BackColor = System.Drawing.SystemColors.Window;
            this.connectorDownloadedLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            resources.ApplyResources(this.connectorDownloadedLabel, "connectorDownloadedLabel");
            this.connectorDownloadedLabel.Name = "connectorDownloadedLabel";
            // 
            // LoadingConnectorProgressBar
            // 
            resources.ApplyResources(this.LoadingConnectorProgressBar, "LoadingConnectorProgressBar");
            this.LoadingConnectorProgressBar.Name = "LoadingConnectorProgressBar";
            this.LoadingConnectorProgressBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("LoadingConnectorProgressBar.Properties.Appearance.BackColor")));
            this.LoadingConnectorProgressBar.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("LoadingConnectorProgressBar.Properties.Appearance.BackColor2")));
            this.LoadingConnectorProgressBar.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("LoadingConnectorProgressBar.Properties.Appearance.BorderColor")));
            this.LoadingConnectorProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LoadingConnectorProgressBar.Properties.Appearance.Font")));
            this.LoadingConnectorProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("LoadingConnectorProgressBar.Properties.Appearance.ForeColor")));
            this.LoadingConnectorProgressBar.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.LoadingConnectorProgressBar.Properties.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.LoadingConnectorProgressBar.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("LoadingConnectorProgressBar.Properties.AppearanceDisabled.BackColor")));
            this.LoadingConnectorProgressBar.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("LoadingConnectorProgressBar.Properties.AppearanceFocused.BackColor")));
            this.LoadingConnectorProgressBar.Properties.BorderStyle = BorderStyles.Simple;
            this.LoadingConnectorProgressBar.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.LoadingConnectorProgressBar.Properties.EditFormat.FormatType = FormatType.Custom;
            this.LoadingConnectorProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.LoadingConnectorProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LoadingConnectorProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LoadingConnectorProgressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
            this.LoadingConnectorProgressBar.Properties.ProgressViewStyle = ProgressViewStyle.Broken;
            this.LoadingConnectorProgressBar.Properties.ShowTitle = true;
            this.LoadingConnectorProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.LoadingConnectorProgressBar.ShowToolTips = false;
            this.LoadingConnectorProgressBar.UseWaitCursor = true;
            // 
            // ConnectorSelectionExpertModeWizardPage
            // 
            this.ConnectorSelectionExpertModeWizardPage.Controls.Add(this.connectorsListUserControl);
            this.ConnectorSelectionExpertModeWizardPage.Controls.Add(this.oxLabel1);
            this.ConnectorSelectionExpertModeWizardPage.Controls.Add(this.oxLabel20);
            resources.ApplyResources(this.ConnectorSelectionExpertModeWizardPage, "ConnectorSelectionExpertModeWizardPage");
            this.ConnectorSelectionExpertModeWizardPage.Name = "ConnectorSelectionExpertModeWizardPage";
            this.ConnectorSelectionExpertModeWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // oxLabel1
            // 
            resources.ApplyResources(this.oxLabel1, "oxLabel1");
            this.oxLabel1.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel1.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel1.Name = "oxLabel1";
            // 
            // oxLabel20
            // 
            resources.ApplyResources(this.oxLabel20, "oxLabel20");
            this.oxLabel20.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel20.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel20.Name = "oxLabel20";
            // 
            // ConnectorsSourceWizardPage
            // 
            this.ConnectorsSourceWizardPage.Controls.Add(this.connectorRadioButton);
            this.ConnectorsSourceWizardPage.Controls.Add(this.connectorSelectionStepLabel);
            this.ConnectorsSourceWizardPage.Controls.Add(this.oxLabel8);
            this.ConnectorsSourceWizardPage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.Disabled;
            resources.ApplyResources(this.ConnectorsSourceWizardPage, "ConnectorsSourceWizardPage");
            this.ConnectorsSourceWizardPage.Name = "ConnectorsSourceWizardPage";
            this.ConnectorsSourceWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // connectorRadioButton
            // 
            resources.ApplyResources(this.connectorRadioButton, "connectorRadioButton");
            this.connectorRadioButton.Name = "connectorRadioButton";
            this.connectorRadioButton.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.Appearance.BackColor")));
            this.connectorRadioButton.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.Appearance.BackColor2")));
            this.connectorRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("connectorRadioButton.Properties.Appearance.Font")));
            this.connectorRadioButton.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.Appearance.ForeColor")));
            this.connectorRadioButton.Properties.Appearance.Options.UseBackColor = true;
            this.connectorRadioButton.Properties.Appearance.Options.UseFont = true;
            this.connectorRadioButton.Properties.Appearance.Options.UseForeColor = true;
            this.connectorRadioButton.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.AppearanceDisabled.BackColor")));
            this.connectorRadioButton.Properties.AppearanceDisabled.BackColor2 = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.AppearanceDisabled.BackColor2")));
            this.connectorRadioButton.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.connectorRadioButton.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.AppearanceFocused.BackColor")));
            this.connectorRadioButton.Properties.AppearanceFocused.BackColor2 = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.AppearanceFocused.BackColor2")));
            this.connectorRadioButton.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.AppearanceFocused.BorderColor")));
            this.connectorRadioButton.Properties.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("connectorRadioButton.Properties.AppearanceFocused.ForeColor")));
            this.connectorRadioButton.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.connectorRadioButton.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.connectorRadioButton.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.connectorRadioButton.Properties.BorderStyle = BorderStyles.NoBorder;
            this.connectorRadioButton.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(resources.GetString("connectorRadioButton.Properties.Items"), resources.GetString("connectorRadioButton.Properties.Items1")),
            new RadioGroupItem(resources.GetString("connectorRadioButton.Properties.Items2"), resources.GetString("connectorRadioButton.Properties.Items3")),
            new RadioGroupItem(resources.GetString("connectorRadioButton.Properties.Items4"), resources.GetString("connectorRadioButton.Properties.Items5")),
            new RadioGroupItem(resources.GetString("connectorRadioButton.Properties.Items6"), resources.GetString("connectorRadioButton.Properties.Items7"))});
            this.connectorRadioButton.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // connectorSelectionStepLabel
            // 
            resources.ApplyResources(this.connectorSelectionStepLabel, "connectorSelectionStepLabel");
            this.connectorSelectionStepLabel.BackColor = System.Drawing.SystemColors.Window;
            this.connectorSelectionStepLabel.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.connectorSelectionStepLabel.Name = "connectorSelectionStepLabel";
            // 
            // oxLabel8
            // 
            resources.ApplyResources(this.oxLabel8, "oxLabel8");
            this.oxLabel8.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel8.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel8.Name = "oxLabel8";
            // 
            // dataPlugModeSelectionWizardPage
            // 
            this.dataPlugModeSelectionWizardPage.Controls.Add(this.oxTextBox2);
            this.dataPlugModeSelectionWizardPage.Controls.Add(this.oxTextBox4);
            this.dataPlugModeSelectionWizardPage.Controls.Add(this.oxLabel5);
            this.dataPlugModeSelectionWizardPage.Controls.Add(this.oxLabel6);
            this.dataPlugModeSelectionWizardPage.Controls.Add(this.connectorsModeRadioButton);
            resources.ApplyResources(this.dataPlugModeSelectionWizardPage, "dataPlugModeSelectionWizardPage");
            this.dataPlugModeSelectionWizardPage.Name = "dataPlugModeSelectionWizardPage";
            this.dataPlugModeSelectionWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // oxTextBox2
            // 
            this.oxTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.oxTextBox2, "oxTextBox2");
            this.oxTextBox2.ForeColor = System.Drawing.Color.Black;
            this.oxTextBox2.Name = "oxTextBox2";
            // 
            // oxTextBox4
            // 
            this.oxTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.oxTextBox4, "oxTextBox4");
            this.oxTextBox4.ForeColor = System.Drawing.Color.Black;
            this.oxTextBox4.Name = "oxTextBox4";
            // 
            // oxLabel5
            // 
            resources.ApplyResources(this.oxLabel5, "oxLabel5");
            this.oxLabel5.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel5.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel5.Name = "oxLabel5";
            // 
            // oxLabel6
            // 
            resources.ApplyResources(this.oxLabel6, "oxLabel6");
            this.oxLabel6.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel6.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel6.Name = "oxLabel6";
            // 
            // connectorsModeRadioButton
            // 
            resources.ApplyResources(this.connectorsModeRadioButton, "connectorsModeRadioButton");
            this.connectorsModeRadioButton.Name = "connectorsModeRadioButton";
            this.connectorsModeRadioButton.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.Appearance.BackColor")));
            this.connectorsModeRadioButton.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.Appearance.BackColor2")));
            this.connectorsModeRadioButton.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("connectorsModeRadioButton.Properties.Appearance.Font")));
            this.connectorsModeRadioButton.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.Appearance.ForeColor")));
            this.connectorsModeRadioButton.Properties.Appearance.Options.UseBackColor = true;
            this.connectorsModeRadioButton.Properties.Appearance.Options.UseFont = true;
            this.connectorsModeRadioButton.Properties.Appearance.Options.UseForeColor = true;
            this.connectorsModeRadioButton.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.AppearanceDisabled.BackColor")));
            this.connectorsModeRadioButton.Properties.AppearanceDisabled.BackColor2 = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.AppearanceDisabled.BackColor2")));
            this.connectorsModeRadioButton.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.connectorsModeRadioButton.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.AppearanceFocused.BackColor")));
            this.connectorsModeRadioButton.Properties.AppearanceFocused.BackColor2 = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.AppearanceFocused.BackColor2")));
            this.connectorsModeRadioButton.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.AppearanceFocused.BorderColor")));
            this.connectorsModeRadioButton.Properties.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("connectorsModeRadioButton.Properties.AppearanceFocused.ForeColor")));
            this.connectorsModeRadioButton.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.connectorsModeRadioButton.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.connectorsModeRadioButton.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.connectorsModeRadioButton.Properties.BorderStyle = BorderStyles.NoBorder;
            this.connectorsModeRadioButton.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(resources.GetObject("connectorsModeRadioButton.Properties.Items"), resources.GetString("connectorsModeRadioButton.Properties.Items1")),
            new RadioGroupItem(resources.GetObject("connectorsModeRadioButton.Properties.Items2"), resources.GetString("connectorsModeRadioButton.Properties.Items3"))});
            this.connectorsModeRadioButton.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.connectorsModeRadioButton.EditValueChanged += new System.EventHandler(this.connectorsModeRadioButton_EditValueChanged);
            // 
            // ExcelOrERPSelectionWizardPage
            // 
            this.ExcelOrERPSelectionWizardPage.Controls.Add(this.oxTextBox1);
            this.ExcelOrERPSelectionWizardPage.Controls.Add(this.oxTextBox3);
            this.ExcelOrERPSelectionWizardPage.Controls.Add(this.oxLabel4);
            this.ExcelOrERPSelectionWizardPage.Controls.Add(this.excelERPradioGroup);
            resources.ApplyResources(this.ExcelOrERPSelectionWizardPage, "ExcelOrERPSelectionWizardPage");
            this.ExcelOrERPSelectionWizardPage.Name = "ExcelOrERPSelectionWizardPage";
            this.ExcelOrERPSelectionWizardPage.Style = OxWizardPageStyle.Welcome;
            // 
            // oxTextBox1
            // 
            this.oxTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.oxTextBox1, "oxTextBox1");
            this.oxTextBox1.ForeColor = System.Drawing.Color.Black;
            this.oxTextBox1.Name = "oxTextBox1";
            // 
            // oxTextBox3
            // 
            this.oxTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.oxTextBox3, "oxTextBox3");
            this.oxTextBox3.ForeColor = System.Drawing.Color.Black;
            this.oxTextBox3.Name = "oxTextBox3";
            // 
            // oxLabel4
            // 
            resources.ApplyResources(this.oxLabel4, "oxLabel4");
            this.oxLabel4.BackColor = System.Drawing.SystemColors.Window;
            this.oxLabel4.ForeColor = System.Drawing.Color.FromArgb(28, 56, 93);
            this.oxLabel4.Name = "oxLabel4";
            // 
            // excelERPradioGroup
            // 
            resources.ApplyResources(this.excelERPradioGroup, "excelERPradioGroup");
            this.excelERPradioGroup.Name = "excelERPradioGroup";
            this.excelERPradioGroup.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.Appearance.BackColor")));
            this.excelERPradioGroup.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.Appearance.BackColor2")));
            this.excelERPradioGroup.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("excelERPradioGroup.Properties.Appearance.Font")));
            this.excelERPradioGroup.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.Appearance.ForeColor")));
            this.excelERPradioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.excelERPradioGroup.Properties.Appearance.Options.UseFont = true;
            this.excelERPradioGroup.Properties.Appearance.Options.UseForeColor = true;
            this.excelERPradioGroup.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.AppearanceDisabled.BackColor")));
            this.excelERPradioGroup.Properties.AppearanceDisabled.BackColor2 = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.AppearanceDisabled.BackColor2")));
            this.excelERPradioGroup.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.excelERPradioGroup.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.AppearanceFocused.BackColor")));
            this.excelERPradioGroup.Properties.AppearanceFocused.BackColor2 = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.AppearanceFocused.BackColor2")));
            this.excelERPradioGroup.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.AppearanceFocused.BorderColor")));
            this.excelERPradioGroup.Properties.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("excelERPradioGroup.Properties.AppearanceFocused.ForeColor")));
            this.excelERPradioGroup.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.excelERPradioGroup.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.excelERPradioGroup.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.excelERPradioGroup.Properties.BorderStyle = BorderStyles.NoBorder;
            this.excelERPradioGroup.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem(resources.GetObject("excelERPradioGroup.Properties.Items"), resources.GetString("excelERPradioGroup.Properties.Items1")),
            new RadioGroupItem(resources.GetObject("excelERPradioGroup.Properties.Items2"), resources.GetString("excelERPradioGroup.Properties.Items3"))});
            this.excelERPradioGroup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // connectorsListUserControl
            // 
            this.connectorsListUserControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("connectorsListUserControl.Appearance.BackColor")));
            this.connectorsListUserControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.connectorsListUserControl, "connectorsListUserControl");
            this.connectorsListUserControl.Name = "connectorsListUserControl";
            // 
            // WelcomeWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WelcomeWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WelcomeWizardForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WelcomeWizardForm_FormClosing);
            this.Load += new System.EventHandler(this.WelcomeWizardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
            this.WelcomeWizard.ResumeLayout(false);
            this.WelcomeWizardPage.ResumeLayout(false);
            this.WelcomeWizardPage.PerformLayout();
            this.ExecutionOperationsWizardPage.ResumeLayout(false);
            this.ExecutionOperationsWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressBar.Properties)).EndInit();
            this.ConnectorOrderOperationsWizardPage.ResumeLayout(false);
            this.ConnectorOrderOperationsWizardPage.PerformLayout();
            this.ConnectorCustomerOperationsWizardPage.ResumeLayout(false);
            this.ConnectorCustomerOperationsWizardPage.PerformLayout();
            this.ConnectorProductOperationsWizardPage.ResumeLayout(false);
            this.ConnectorProductOperationsWizardPage.PerformLayout();
            this.ConnectorConfigurationWizardPage.ResumeLayout(false);
            this.ConnectorConfigurationWizardPage.PerformLayout();
            this.LoadingConnectorWizardPage.ResumeLayout(false);
            this.LoadingConnectorWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedConnectorRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadingConnectorProgressBar.Properties)).EndInit();
            this.ConnectorSelectionExpertModeWizardPage.ResumeLayout(false);
            this.ConnectorSelectionExpertModeWizardPage.PerformLayout();
            this.ConnectorsSourceWizardPage.ResumeLayout(false);
            this.ConnectorsSourceWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectorRadioButton.Properties)).EndInit();
            this.dataPlugModeSelectionWizardPage.ResumeLayout(false);
            this.dataPlugModeSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectorsModeRadioButton.Properties)).EndInit();
            this.ExcelOrERPSelectionWizardPage.ResumeLayout(false);
            this.ExcelOrERPSelectionWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.excelERPradioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
