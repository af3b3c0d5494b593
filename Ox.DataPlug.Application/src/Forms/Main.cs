/*
 * The application's main window, built in code, with counters of products, users, orders, order
 * progress states and quotations waiting to go online. The counters refresh when the window is
 * shown, when the identity changes, after every dialog opened through ShowWizard and when the view
 * events service reports a change. View and scheduler events arrive on other threads and are
 * posted to the window's thread with BeginInvoke. They are followed only while a handle exists.
 * Connector entries start hidden until LoadConnectorMenus finds their handler loaded. Identity
 * events are subscribed in the constructor and removed on close.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordeVel;
using DordeVel.OxPlugIn;
using DordeVel.UI;
using OxConnectorEntity.Helpers;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.Services;
using ExcelHelpers = Ox.ExcelConnector.Helpers;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Misc = Ox.WinCRUDServices.Helpers.Misc;

namespace Ox.DataPlug.Application
{
    /// <summary>
    /// Main window: the lists, the connector and technical menus that the plug-in handlers fill,
    /// and the counters of the data waiting to go online.
    /// </summary>
    [RegisterMainForm("MAIN", IsMainClasse = true)]
    public class Main : OxForm, IOxMainForm
    {
        #region Members...
        private readonly MenuStrip menuStrip = new MenuStrip();
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel productsToUpdateLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel usersToUpdateLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel ordersToExportLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel ordersProgressStatesLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel quotationsToExportLabel = new ToolStripStatusLabel();
        // A running job's progress (the view events' progress kinds) and the scheduler's active tasks, shown when they have a text.
        private readonly ToolStripStatusLabel progressLabel = new ToolStripStatusLabel { Visible = false };
        private readonly ToolStripStatusLabel activeTasksLabel = new ToolStripStatusLabel { Visible = false };
        private readonly Label backupLabel = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Visible = false };
        private readonly ToolStripMenuItem excelToolStripMenuItem = new ToolStripMenuItem();
        /// <summary>
        /// Exposed through IOxMainForm together with the loader below; the constructor wires the
        /// tool strip to that loader.
        /// </summary>
        private readonly OxToolStripPlugin toolStripPlugin = new OxToolStripPlugin();
        private readonly OxPlugInComponent plugInLoader = new OxPlugInComponent();
        #endregion

        #region Events...
        /// <summary>
        /// Raised with false while the identity changes must not reach the connectors, with true
        /// when they must again.
        /// </summary>
        public event Action<bool> OnDisabledIdentityChanged;
        /// <summary>
        /// Asks every connector to unload and load again (after the connector settings change).
        /// </summary>
        public event EventHandler OnReLoadAllPluginHandler;
        #endregion

        public Main()
        {
            this.Name = "Main";
            this.Text = OxForm.TitleApplication;
            this.Width = 900;
            this.Height = 600;

            // ConnectorsToolStripMenuItem must exist before the ConnectorItem calls below, because
            // each call adds its entry to this menu's drop-down. The calls' order is the entries'
            // order.
            this.ConnectorsToolStripMenuItem = new ToolStripMenuItem("Connecteurs");
            this.TechnicalMenu = new ToolStripMenuItem("Technique");
            this.Sagei7GestionCommercialev9ToolStripMenuItem = ConnectorItem("Sage i7 Gestion commerciale v9");
            this.Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem = ConnectorItem("Sage 100c Gestion commerciale v3");
            this.Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem = ConnectorItem("Sage 100c Gestion commerciale v5");
            this.Sage100GestionCommerciale_100_c_v6_ToolStripMenuItem = ConnectorItem("Sage 100c Gestion commerciale v6");
            this.Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem = ConnectorItem("Sage 100c Gestion commerciale v7");
            this.Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem = ConnectorItem("Sage 100c Gestion commerciale v8");
            this.SageUK2017ToolStripMenuItem = ConnectorItem("Sage 50 UK 2017");
            this.SageUK2018ToolStripMenuItem = ConnectorItem("Sage 50 UK 2018");
            this.SageUK2019ToolStripMenuItem = ConnectorItem("Sage 50 UK 2019");
            this.SageUK2020ToolStripMenuItem = ConnectorItem("Sage 50 UK 2020");
            this.SageUK2021ToolStripMenuItem = ConnectorItem("Sage 50 UK 2021");
            this.SageUK2022ToolStripMenuItem = ConnectorItem("Sage 50 UK 2022");
            this.SageUK200ToolStripMenuItem = ConnectorItem("Sage 200 UK");
            this.SageMurano_ToolStripMenuItem = ConnectorItem(SR.SageMurano);
            this.CielToolStripMenuItem = ConnectorItem("Ciel");
            this.EBPToolStripMenuItem = ConnectorItem("EBP");
            this.OpenScriptToolStripMenuItem = ConnectorItem("OpenScript");

            // Excel/CSV, built into the application ("[EXCEL]" module).
            this.excelToolStripMenuItem.Text = SR.ExportExcelOrCsv;
            // Hidden at first; LoadConnectorMenus sets its Available from the account's modules.
            this.excelToolStripMenuItem.Visible = false;
            this.excelToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem(SR.ProductsImport, (s, e) => ExcelImportItems()),
                MenuItem(SR.UsersImport, (s, e) => ExcelImportUsers()),
                MenuItem(SR.SalesOrders + " - " + SR.ActionExport, (s, e) => ExportOrders()),
                MenuItem(SR.QuotationsToExport + " - " + SR.ActionExport, (s, e) => ExportQuotations()) });
            // Inserted at index 0, so the Excel entry comes before every connector entry added
            // above.
            this.ConnectorsToolStripMenuItem.DropDownItems.Insert(0, this.excelToolStripMenuItem);
            // Stays hidden until LoadConnectorMenus has at least one entry to show.
            this.ConnectorsToolStripMenuItem.Visible = false;

            // Each wizard goes through ShowWizard, which disposes it and then refreshes all five
            // counters, whatever the dialog result.
            this.TechnicalMenu.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem(SR.ImportImages, (s, e) => ShowWizard(new ImportImageWizard())),
                MenuItem(SR.UploadingImagesTaskClient, (s, e) => ShowWizard(new UploadingImageWizard())),
                MenuItem(SR.DownLoadSalesOrdersTaskClient, (s, e) => ShowWizard(new DownloadingOrdersWizard())),
                MenuItem(SR.UpdatingProductProcess, (s, e) => ShowWizard(new ResetProductFieldsWizard())) });

            ToolStripMenuItem fileMenu = new ToolStripMenuItem(SR.ValnetiaDataPlug);
            fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem("Comptes...", (s, e) => ChangeAccount()),
                MenuItem("Paramètres...", (s, e) => ShowSettings()),
                MenuItem("Langue...", (s, e) => ShowWizard(new ChangeLanguageForm())),
                new ToolStripSeparator(),
                MenuItem(SR.Close, (s, e) => Close()) });

            ToolStripMenuItem dataMenu = new ToolStripMenuItem("Données");
            dataMenu.DropDownItems.AddRange(new ToolStripItem[] {
                MenuItem(SR.Items, (s, e) => MainHelper.ViewProducts(this)),
                MenuItem(SR.SalesOrders, (s, e) => MainHelper.ViewOrders(this, false)),
                MenuItem(SR.Users, (s, e) => MainHelper.ViewCustomers(this)),
                MenuItem(SR.QuotationsToExport, (s, e) => MainHelper.ViewQuotations(this)),
                MenuItem(SR.ProductTaxClass, (s, e) => ShowWizard(new ProductTaxClassListForm())),
                MenuItem("Commerciaux", (s, e) => ShowWizard(new SalesRepListForm())) });

            // Menus in left-to-right order.
            this.menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, dataMenu, this.ConnectorsToolStripMenuItem, this.TechnicalMenu });
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.productsToUpdateLabel, this.usersToUpdateLabel, this.ordersToExportLabel, this.ordersProgressStatesLabel, this.quotationsToExportLabel, this.progressLabel, this.activeTasksLabel });
            // The counters go on as many lines as the window's width needs.
            this.statusStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.MainMenuStrip = this.menuStrip;
            // The backup reminder (InnerServicesHelper.CheckBackupDate), under the menus.
            this.Controls.Add(this.backupLabel);
            this.Controls.Add(this.statusStrip);
            // Docking is laid out from the end of the Controls collection. The menu strip, added
            // last, therefore takes the top edge first, and the backup label, added first, is
            // placed under it.
            this.Controls.Add(this.menuStrip);

            // Plug-in commands with no menu of their own go under the Connectors menu.
            this.toolStripPlugin.Loader = this.plugInLoader;
            this.toolStripPlugin.SetCommandId(this.ConnectorsToolStripMenuItem, new Guid("6D3B1E0A-52C4-4F7E-9A1D-0C8E2B7F5A93"));
            this.toolStripPlugin.SetIsDefaultContainer(this.ConnectorsToolStripMenuItem, true);

            // Both events are static, so these subscriptions outlive the window unless
            // OnFormClosed removes them.
            OxSecurityPrincipal.BeforeIdentityChanged += OxSecurityPrincipal_BeforeIdentityChanged;
            OxSecurityPrincipal.IdentityChanged += OxSecurityPrincipal_IdentityChanged;
        }

        #region IOxMainForm
        public OxToolStripPlugin ToolStripPlugin { get { return toolStripPlugin; } }
        public OxPlugInComponent PlugInLoader { get { return plugInLoader; } }
        public ToolStripMenuItem Sagei7GestionCommercialev9ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v6_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2017ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem CielToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2018ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2019ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2020ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2021ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2022ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem TechnicalMenu { get; private set; }
        public ToolStripMenuItem SageMurano_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK200ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem EBPToolStripMenuItem { get; private set; }
        public ToolStripMenuItem OpenScriptToolStripMenuItem { get; private set; }
        #endregion

        public ToolStripMenuItem ConnectorsToolStripMenuItem { get; private set; }

        #region Counters...
        /// <summary>
        /// Public read, private set: only ProductsToUpdate changes it, so it holds the count from
        /// the last refresh (0 before the first one).
        /// </summary>
        public int ProductsToUpdateCout { get; private set; }
        public int UsersToUpdateCout { get; private set; }

        /// <summary>
        /// Queries the count for the current identity and writes it on its status label. It touches
        /// a control, so it must run on the window's thread, which is why the event handlers here
        /// reach it through BeginInvoke.
        /// </summary>
        public void ProductsToUpdate()
        {
            ProductsToUpdateCout = Misc.ProductsToUpdateCount(InnerServicesHelper.Identity);
            productsToUpdateLabel.Text = SR.ProdutcsToUpdate + ": " + ProductsToUpdateCout;
        }

        public void UsersToUpdate()
        {
            UsersToUpdateCout = Misc.UsersToUpdateCount(InnerServicesHelper.Identity);
            usersToUpdateLabel.Text = SR.UsersToUpload + ": " + UsersToUpdateCout;
        }

        public void OrdersToExport()
        {
            ordersToExportLabel.Text = SR.SalesOrdersToExport + ": " + Misc.OrdersNotExportedCount(InnerServicesHelper.Identity, false, null);
        }

        public void OrdersProgressStatesToUpdate()
        {
            ordersProgressStatesLabel.Text = SR.SalesOrdersProgressStatesToUpload + ": " + Misc.OrdersProgressStateToUpdateCount(InnerServicesHelper.Identity, true);
        }

        public void QuotationsToExport()
        {
            quotationsToExportLabel.Text = SR.QuotationsToExport + ": " + Misc.QuotationsNotExportedCount(InnerServicesHelper.Identity, false, null);
        }

        /// <summary>
        /// One query per counter, five in all, for RefreshType.All, on show, on identity change and
        /// after every ShowWizard dialog.
        /// </summary>
        private void RefreshCounters()
        {
            ProductsToUpdate();
            UsersToUpdate();
            OrdersToExport();
            OrdersProgressStatesToUpdate();
            QuotationsToExport();
        }
        #endregion

        #region View events...
        /// <summary>
        /// The view events service's event (raised by the jobs of every domain through the one
        /// instance of this domain), on a pool thread: its arguments, freed once the handlers
        /// return, are read here and handed to the window's thread.
        /// </summary>
        private void ViewEvents_OnRefresh(object sender, IViewEventsArgs args)
        {
            // Copied into locals because the delegate posted below runs later on the window's
            // thread, after the handlers have returned and the arguments may have been freed.
            RefreshType type = args.Type;
            string display = args.Display;
            // Events can arrive before the handle exists or while the window is going away.
            // BeginInvoke throws without a handle, so such events are dropped instead.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action<RefreshType, string>(DoRefresh), type, display);
        }

        /// <summary>
        /// The counter of the kind refreshed (all of them for All) and the job's progress text
        /// cleared; a progress kind shows its job's text; the OpenScript menu event reloads the
        /// connector menus.
        /// </summary>
        private void DoRefresh(RefreshType type, string display)
        {
            // Example: Order refreshes the orders-to-export and progress-states counters, then
            // hides progressLabel. ImportImageProcessOnProgress with display text D matches no
            // case, falls to default and shows the images-import text followed by D.
            switch (type)
            {
                case RefreshType.Product: ProductsToUpdate(); break;
                case RefreshType.User: UsersToUpdate(); break;
                case RefreshType.Order: OrdersToExport(); OrdersProgressStatesToUpdate(); break;
                case RefreshType.Quotation: QuotationsToExport(); break;
                case RefreshType.All: RefreshCounters(); break;
                // Image and Infos change no counter but still reach the line that hides the
                // progress text.
                case RefreshType.Image: case RefreshType.Infos: break;
                case RefreshType.ConnectorByOpenScriptMenu:
                    // The entry's text comes from the modules service; without that service the
                    // entry keeps the text it has.
                    if (InnerServicesHelper.ModulesService != null)
                        OpenScriptToolStripMenuItem.Text = InnerServicesHelper.ModulesService.MenuConfigConnectorByOpenScript();
                    ConnectorManager.InitConnectorDictionnary();
                    // Returns before progressLabel is hidden, so a job's progress text stays on
                    // screen.
                    return;
                default:
                    // A null display concatenates as an empty string, and Trim removes the space
                    // left behind. Example: "text " + null gives "text ", trimmed to "text".
                    progressLabel.Text = (ProgressText(type) + " " + display).Trim();
                    progressLabel.Visible = true;
                    return;
            }
            progressLabel.Visible = false;
        }

        /// <summary>
        /// Reached only from DoRefresh's default branch. Every kind not listed gets the
        /// discount-rule update text, including any kind added to RefreshType without its own case
        /// here.
        /// </summary>
        private static string ProgressText(RefreshType type)
        {
            switch (type)
            {
                case RefreshType.ImportProductProcessOnProgress: return SR.ProductsImportInProgress;
                case RefreshType.ImportProductStockProcessOnProgress: return SR.ProductStocksImportInProgress;
                case RefreshType.UploadProductProcessOnProgress: return SR.ProductsUploadInProgress;
                case RefreshType.ImportOnlyCustomersProcessOnProgress: return SR.ImportOnlyCustomersInProgress;
                case RefreshType.ImportUserProcessOnProgress: return SR.CustomersImportInProgress;
                case RefreshType.UploadUserProcessOnProgress: return SR.CustomersUploadInProgress;
                case RefreshType.ExportOrderProcessOnProgress: return SR.OrdersExportInProgress;
                case RefreshType.DownloadOrderProcessOnProgress: return SR.OrdersDownloadInProgress;
                case RefreshType.UpdateOrderProgressState: return SR.OrderUpdateProgressState;
                case RefreshType.UploadOrderProgressState: return SR.OrderUploadProgressState;
                case RefreshType.ImportImageProcessOnProgress: return SR.ImagesImportInProgress;
                case RefreshType.UploadImageProcessOnProgress: return SR.ImagesUploadInProgress;
                case RefreshType.DownloadQuotationProcessOnProgress: return SR.QuotationsDownloadInProgress;
                case RefreshType.ExportQuotationProcessOnProgress: return SR.QuotationsExportInProgress;
                case RefreshType.UploadDiscountRuleProcessOnProgress: return SR.UploadDiscountRuleProcessInProgress;
                default: return SR.UpdateDiscountRuleProcessInProgress;
            }
        }

        /// <summary>The scheduler's active tasks (a plug-in's, as its scheduler starts), by name.</summary>
        private void SchedulerTaskEvents_OnRefresh(object sender, ISchedulerTaskEventsServiceArgs args)
        {
            // Built on the raising thread. A null list gives an empty text, and tasks A and B give
            // "A, B".
            string tasks = args.TaskList == null ? string.Empty : string.Join(", ", args.TaskList);
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new Action(() =>
                {
                    activeTasksLabel.Text = SR.SchedulerActiveTask + ": " + tasks;
                    // An empty text hides the label, so it shows only while at least one task is
                    // active.
                    activeTasksLabel.Visible = tasks.Length > 0;
                }));
        }

        /// <summary>
        /// Looked up again on every access from the current app domain context. It is null when
        /// there is no provider or when the registered service is not the concrete
        /// _SchedulerTaskEventsService, whose OnRefresh event is used.
        /// </summary>
        private static _SchedulerTaskEventsService SchedulerTaskEventsService
        {
            get
            {
                IOxServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                return serviceProvider == null ? null : serviceProvider.GetService(typeof(ISchedulerTaskEventsService)) as _SchedulerTaskEventsService;
            }
        }
        #endregion

        #region Connectors...
        /// <summary>
        /// Once every connector is initialized: each connector entry shows when its connector is
        /// loaded, the Excel entry when the account has the "[EXCEL]" module.
        /// </summary>
        public void LoadConnectorMenus()
        {
            // Off the window's thread, Invoke runs the method on that thread and blocks the caller
            // until the menus are updated.
            if (InvokeRequired)
            {
                Invoke(new Action(LoadConnectorMenus));
                return;
            }
            // Available is set rather than Visible, because Visible reads false while the parent
            // menu is closed. The chained assignment also seeds any with the Excel entry's state.
            bool any = excelToolStripMenuItem.Available = InnerServicesHelper.Modules != null && InnerServicesHelper.Modules.Contains("[EXCEL]");
            foreach (ToolStripItem item in ConnectorsToolStripMenuItem.DropDownItems)
            {
                Handler.AbstractPlugInIdentityEventsHandler handler;
                // Only entries whose Tag names a ConnectorRegistry key are touched. Untagged
                // items, such as the Excel entry, keep their state, and each matched entry shows
                // exactly when its handler reports Loaded.
                if (item.Tag != null && ConnectorManager.ConnectorRegistry.TryGetValue(item.Tag.ToString(), out handler))
                    any |= item.Available = handler.Loaded;
            }
            // With |= the menu is never hidden here: once shown it stays shown even if a later
            // call finds nothing. Example: no "[EXCEL]" module and one loaded connector gives any
            // = true.
            ConnectorsToolStripMenuItem.Available |= any;
        }

        public void ExcelImportItems()
        {
            ExcelImport(Misc.FormatProductImportSchemaFileName, (schema, file) =>
            {
                var helper = new ExcelHelpers.ImportProductHelper();
                var results = helper.Import(null, schema, file, null, false);
                ShowResults(results, helper.FormatResult());
                // The counter refreshes after every import, whatever the results were.
                ProductsToUpdate();
            });
        }

        public void ExcelImportUsers()
        {
            ExcelImport(Misc.FormatUserImportSchemaFileName, (schema, file) =>
            {
                var helper = new ExcelHelpers.ImportUserHelper();
                var results = helper.Import(null, schema, file, null, false);
                ShowResults(results, helper.FormatResult());
                UsersToUpdate();
            });
        }

        /// <summary>
        /// Imports an Excel/CSV file with the import format saved under the file's name.
        /// </summary>
        private void ExcelImport(Func<string, string> schemaFileName, Action<OxConnectorEntity.ISchemaEntity, string> import)
        {
            using (var dialog = new OpenFileDialog { Title = SR.ExcelOrCsv, Filter = SR.ExcelCsvFile + "|*.xls;*.xlsx;*.csv" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // The format file is looked up by the chosen file's name without folder or
                // extension. Example: a file named items.csv asks schemaFileName for "items".
                string schemaFile = schemaFileName(Path.GetFileNameWithoutExtension(dialog.FileName));
                // Without a saved format for that name the import stops with a warning, and the
                // chosen file is never read.
                if (!File.Exists(schemaFile))
                {
                    InnerServicesHelper.ShowMessage(this, SR.NoColumnsMapped, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The finally restores the cursor even when the import throws; the exception still
                // propagates.
                Cursor = Cursors.WaitCursor;
                try
                {
                    // The schema is disposed as soon as the import returns or throws, so the
                    // import must not keep it.
                    using (var schema = ConnectorHelper.LoadSchema<Ox.WinApplicationServices.IExcelConnector>(schemaFile))
                        import(schema, dialog.FileName);
                }
                finally { Cursor = Cursors.Default; }
            }
        }

        public void ExportOrders()
        {
            // OrdersToExport runs after ExcelExport returns, even when the save dialog was
            // cancelled.
            ExcelExport(file => ExcelHelpers.ExportOrdersHelper.Export(file, null, null, false, null, false, new System.Collections.Generic.List<IResult>(), true), ExcelHelpers.ExportOrdersHelper.FormatResult);
            OrdersToExport();
        }

        public void ExportQuotations()
        {
            ExcelExport(file => ExcelHelpers.ExportQuotationsHelper.Export(file, null, null, false, null, false, new System.Collections.Generic.List<IResult>(), true), ExcelHelpers.ExportQuotationsHelper.FormatResult);
            QuotationsToExport();
        }

        private void ExcelExport(Func<string, System.Collections.Generic.IList<IResult>> export, Func<string> formatResult)
        {
            // DefaultExt makes a name typed without an extension end in .xlsx.
            using (var dialog = new SaveFileDialog { Title = SR.ActionExport, Filter = SR.ExcelCsvFile + "|*.xlsx;*.xls;*.csv", DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                Cursor = Cursors.WaitCursor;
                // Arguments are evaluated left to right, so formatResult runs only after export
                // has returned.
                try { ShowResults(export(dialog.FileName), formatResult()); }
                finally { Cursor = Cursors.Default; }
            }
        }

        private void ShowResults(System.Collections.Generic.IList<IResult> results, string summary)
        {
            // The first error replaces the summary, and a null list counts as success. Example:
            // with three results where the second fails, only its ErrorDetails is shown.
            var error = results == null ? null : results.FirstOrDefault(r => r.IsError);
            if (error != null)
                InnerServicesHelper.ShowMessage(this, error.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                InnerServicesHelper.ShowMessage(this, summary, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Identity...
        /// <summary>
        /// Stops (false) or resumes (true) the window's and the connectors' answers to an identity
        /// change, while another screen changes it.
        /// </summary>
        public void Events_OnActivateIdentityChanged(bool activate)
        {
            // Removing first keeps a single subscription: true twice still leaves one handler, and
            // removing a handler that isn't subscribed does nothing.
            OxSecurityPrincipal.IdentityChanged -= OxSecurityPrincipal_IdentityChanged;
            if (activate)
                OxSecurityPrincipal.IdentityChanged += OxSecurityPrincipal_IdentityChanged;
            // Raised after the subscription change, with the same flag, so the connectors follow
            // the window's state.
            if (OnDisabledIdentityChanged != null)
                OnDisabledIdentityChanged(activate);
        }

        public void OxSecurityPrincipal_BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            // The lists and wizards opened on the previous account are closed first.
            foreach (Form form in OwnedForms)
                form.Close();
        }

        public void OxSecurityPrincipal_IdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            if (InvokeRequired)
            {
                // Re-posted to the window's thread with the same arguments without waiting. The
                // second call passes the InvokeRequired test and does the work.
                BeginInvoke(new Action<object, IOxIdentityChangedArgs>(OxSecurityPrincipal_IdentityChanged), sender, args);
                return;
            }
            Text = OxForm.TitleApplication + " - " + InnerServicesHelper.AccountName;
            // The counters are queried for the new identity.
            RefreshCounters();
        }

        private void ChangeAccount()
        {
            using (var accountListForm = new AccountListForm(false))
                accountListForm.ShowDialog(this);
        }

        private void ShowSettings()
        {
            using (var settings = new GeneralSettings(false))
            {
                // The connectors reload only when the settings are accepted and someone is
                // subscribed. The backup reminder is checked again in either case.
                if (settings.ShowDialog(this) == DialogResult.OK && OnReLoadAllPluginHandler != null)
                    OnReLoadAllPluginHandler(this, EventArgs.Empty);
            }
            InnerServicesHelper.CheckBackupDate(backupLabel);
        }
        #endregion

        #region Form...
        /// <summary>
        /// The window follows the view and scheduler events from the moment it has a handle, before
        /// the connectors' handlers load their plug-ins (on HandleCreated), until it closes.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The event lives on the concrete service type; a service of any other type means no
            // view refreshes reach the window.
            var viewEvents = InnerServicesHelper.ViewEventsService as _ViewEventsService;
            if (viewEvents != null)
                viewEvents.OnRefresh += ViewEvents_OnRefresh;
            if (SchedulerTaskEventsService != null)
                SchedulerTaskEventsService.OnRefresh += SchedulerTaskEvents_OnRefresh;
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Mirrors OnHandleCreated. A recreated handle subscribes again there, so each handle has
        /// one subscription.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            var viewEvents = InnerServicesHelper.ViewEventsService as _ViewEventsService;
            if (viewEvents != null)
                viewEvents.OnRefresh -= ViewEvents_OnRefresh;
            if (SchedulerTaskEventsService != null)
                SchedulerTaskEventsService.OnRefresh -= SchedulerTaskEvents_OnRefresh;
            base.OnHandleDestroyed(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The splash closes only once the main window is on screen.
            Program.CloseSplashForm();
            Text = OxForm.TitleApplication + " - " + InnerServicesHelper.AccountName;
            RefreshCounters();
            InnerServicesHelper.CheckBackupDate(backupLabel);
            InnerServicesHelper.CheckTaskLogVolume(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removes the static subscriptions made in the constructor, which would otherwise keep
            // this window reachable and keep calling it after it has closed.
            OxSecurityPrincipal.BeforeIdentityChanged -= OxSecurityPrincipal_BeforeIdentityChanged;
            OxSecurityPrincipal.IdentityChanged -= OxSecurityPrincipal_IdentityChanged;
            base.OnFormClosed(e);
        }

        private void ShowWizard(Form form)
        {
            // The wizard is disposed after its modal run, and the counters refresh whatever it
            // returned.
            using (form)
                form.ShowDialog(this);
            RefreshCounters();
        }

        private static ToolStripMenuItem MenuItem(string text, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click);
        }

        /// <summary>
        /// A connector's entry, hidden until its handler loads it; the handlers tag it and give it
        /// its command id.
        /// </summary>
        private ToolStripMenuItem ConnectorItem(string text)
        {
            // Created hidden and untagged and added to the Connectors drop-down at once.
            // LoadConnectorMenus ignores it until a handler gives it a Tag that matches a
            // ConnectorRegistry key.
            var item = new ToolStripMenuItem(text) { Visible = false };
            ConnectorsToolStripMenuItem.DropDownItems.Add(item);
            return item;
        }
        #endregion
    }
}
