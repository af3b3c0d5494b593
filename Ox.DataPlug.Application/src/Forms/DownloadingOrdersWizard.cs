/*
 * Windows form that guides the user through downloading orders for the current data account in
 * three pages: options, progress, and results. When the user leaves the welcome page, it builds
 * one order list per selected payment status from the shared SettingDownloadOrders object. It asks
 * DownloadingData to count each list, and stays on that page if any count fails or the total is
 * zero. The process page then downloads the counted lists in order, moves a progress bar whose
 * maximum is the total, and hands the gathered results to the finish page grid. Welcome-page
 * controls are data-bound to the settings object, which is loaded and saved per account. Many
 * handlers detach and reattach each other's events so that code-driven control changes do not set
 * off recomputes, resets or saves.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using IxdeNia.Sys.Utils;

using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.InternalConstants.Enum;

using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;

using DordeVel.Helpers;
using DordeVel.Scheduling;
using DordeVel.UI;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Helper;
using Ox.WinApplicationServices.Scheduling;

using Ox.Sys.OxServices.Contracts;
using DownloadOrdersHelper = Ox.WinApplicationServices.Helper.DownloadOrdersHelper;

#endregion

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Manager of DownloadingOrdersWizard form.
    /// </summary>
	public class DownloadingOrdersWizard : OxForm
	{
		#region Attributes

		/// <summary>
		/// Holds the order counters, progress text and the count and download calls. The counting
		/// step, the progress handler and the results page all read OrdersCount, DataToDisplay or
		/// FormatResult from this one instance.
		/// </summary>
		private DownloadingData downloadingData = new DownloadingData();
		/// <summary>
		/// Filled when leaving the welcome page, with one count result per order list, in list
		/// order. The process page walks this array, so it must be set by the welcome-page step
		/// before the download runs.
		/// </summary>
		private IDataResult<IOrderListEntity>[] orderListResultArray;
	    /// <summary>
	    /// Target of every welcome-page binding. InitBindingSettingsOrders replaces it before
	    /// adding the bindings, so the controls track the loaded object rather than the one made in
	    /// the constructor.
	    /// </summary>
	    private SettingDownloadOrders _settingDownloadOrders;

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FolderBrowserDialog imagefolderBrowserDialog;
		/// <summary>
		/// Typed to ResultService so the grid's column bindings resolve at design time. ResultsPage
		/// later puts a result list in its place as the grid's data source.
		/// </summary>
		private System.Windows.Forms.BindingSource resultServiceBindingSource;
		private DordeVel.Scheduling.SyncScheduleTaskComponent syncScheduleTaskComponent;
		/// <summary>
		/// Its BeforeSwitchPages, AfterSwitchPages, ProgressChanged, Cancel and Load events are the
		/// entry points of this form. It is also passed into the DownloadingData count and download
		/// calls.
		/// </summary>
		private DordeVel.UI.Wizard.OxWizard orderWizardCtrl;
		private DordeVel.UI.Wizard.OxWizardPage orderWizardFinishPage;
		private DordeVel.UI.CommonControls.OxButton copyToClipBoardButton;
		private DordeVel.UI.CommonControls.OxLabel resultsLabel;
		private DordeVel.UI.CommonControls.OxGroupBox oxGroupBox1;
		/// <summary>
		/// Columns are fixed, with AutoGenerateColumns false. They bind to IsError, StatusCode,
		/// ErrorDetails and DetailsException of each result row.
		/// </summary>
		private DordeVel.UI.CommonControls.MiroVanGridView resultDataGridView;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isErrorDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn statusCodeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn detailsExceptionDataGridViewTextBoxColumn;
		private DordeVel.UI.Wizard.OxWizardPage orderWizardProcessPage;
		private DordeVel.UI.CommonControls.OxLabel ordersToImportLabel;
		private DordeVel.UI.Wizard.OxWizardPage orderWizardWelcomePage;
		private DordeVel.UI.CommonControls.OxCheckBox UsePaymentStatusCheckBox;
		private DordeVel.UI.CommonControls.OxLabel endOrderLabel;
		private DordeVel.UI.CommonControls.OxLabel startDateLabel;
		private DordeVel.UI.CommonControls.OxDateTimePicker endOrderDateTimePicker;
		private DordeVel.UI.CommonControls.OxDateTimePicker startOrderDateTimePicker;
		private DordeVel.UI.Wizard.OxWizardPage thumbnailImageWizardPage;
		private DordeVel.UI.Wizard.OxWizardPage otherImageWizardPage;
		private DordeVel.UI.CommonControls.OxCheckBox downloadUsersDetailsCheckBox;
		private DordeVel.UI.CommonControls.OxCheckBox downloadProductsDetailsCheckBox;
		private DordeVel.UI.CommonControls.OxRadioButton invoicedOrdersRadioButton;
		private DordeVel.UI.CommonControls.OxRadioButton allRadioButton;
		private DevExpress.XtraEditors.GroupControl PaymentStatusGroupControl;
		private DevExpress.XtraEditors.GroupControl OptionsGroupControl;
		private DevExpress.XtraEditors.GroupControl DateRangeGroupControl;
		private DordeVel.UI.CommonControls.OxButton saveSettingsButton;
		/// <summary>
		/// Its DataSource is PaymentStatusList, so item i of the box and entry i of the list are
		/// the same status. The check, reset and binding code all index both by the same i.
		/// </summary>
		private System.Windows.Forms.CheckedListBox PaymentStatusCheckListBox;
		/// <summary>
		/// Holds the interval preset. Any value other than NoIntervalTime disables the date pickers
		/// and fills them from the current time.
		/// </summary>
		private DordeVel.UI.CommonControls.OxComboBox IntervalTimeValueComboBox;
		private DordeVel.UI.CommonControls.OxLabel oxLabel2;
		private DevExpress.XtraEditors.GroupControl DownloadGroupControl;
		/// <summary>
		/// Shown in place of the step bar, the counter label and the current-order label when a
		/// progress report goes above the step bar's maximum.
		/// </summary>
		private DevExpress.XtraEditors.MarqueeProgressBarControl orderProgressBarMarquee;
		/// <summary>
		/// Its Maximum is set to the counted order total on the welcome page, and its Step is 1.
		/// </summary>
		private DevExpress.XtraEditors.ProgressBarControl orderProgressBar;
		private DordeVel.UI.CommonControls.OxLabel currentOrderLabel;
		private DordeVel.UI.CommonControls.OxLabel orderCounterLabel;

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DownloadingOrdersWizard"/> class.
		/// </summary>
		public DownloadingOrdersWizard()
		{
			// Must run first, because every following line reads or sets controls it creates.
			InitializeComponent();
			// Settings are reloaded so this form sees values saved by other instances since
			// startup.
			Properties.Settings.Default.Reload();
            // This default instance is replaced in InitBindingSettingsOrders when the wizard
            // loads.
            _settingDownloadOrders = new SettingDownloadOrders();
			// Title
			orderWizardWelcomePage.Title += " " + InnerServicesHelper.DataAccount.Name;
			// The account name is shown both in the welcome title and as the process page
			// description.
			orderWizardProcessPage.Description = InnerServicesHelper.DataAccount.Name;
		}

		#endregion

		#region Order Wizard

		/// <summary>
		/// Called when the Order is finished.
		/// </summary>
		/// <param name="e">Provides data for the Wizard.AfterSwitchPages event.</param>
		private void ResultsPage(DordeVel.UI.Wizard.AfterSwitchPagesEventArgs e)
		{
			// The argument is a List<IResult> only when it was set by the process page. Otherwise
			// it is null and the grid is left unchanged.
			System.Collections.Generic.List<IResult> resultList = e.Argument as System.Collections.Generic.List<IResult>;

			if (resultList != null)
				resultDataGridView.DataSource = resultList;

			// The label text comes from the downloading counters, so it is shown even when there
			// is no result list.
			resultsLabel.Text = downloadingData.FormatResult(true);

			// On the last page the cancel button acts as the finish button, and Next is turned
			// off.
			this.orderWizardCtrl.CancelText = SR.Wizard_Finish;
			this.orderWizardCtrl.NextEnabled = false;

			// When there are results, Back is disabled so the finished run cannot be restarted
			// from this wizard instance.
			if (resultList != null && resultList.Count > 0)
			{
				// The copy button is offered only when at least one result row exists.
				this.copyToClipBoardButton.Visible = true;
				this.orderWizardCtrl.BackEnabled = false;
				this.orderProgressBar.Visible = false;
				this.orderCounterLabel.Visible = false;
				this.orderProgressBar.Visible = false;
			}
			else
				this.copyToClipBoardButton.Visible = false;
		}

		/// <summary>
		/// Execute method when the page of the Wizard has changed.
		/// </summary>
		/// <param name="sender">Source of the event. </param>
		/// <param name="e">Provides data for the Wizard.AfterSwitchPages event. </param>
		private void orderWizardCtrl_AfterSwitchPages(object sender, DordeVel.UI.Wizard.AfterSwitchPagesEventArgs e)
		{
			// Results
			if (this.orderWizardCtrl.Pages[e.NewIndex] == this.orderWizardFinishPage) // Results
				ResultsPage(e);
			else
				this.orderWizardCtrl.CancelText = SR.Cancel;
		}

		/// <summary>
		/// Check if start and end date range is correct
		/// </summary>
		/// <param name="startDate">Start date of the range.</param>
		/// <param name="endDate">End date of the range.</param>
		private bool IsDatesValid(DateTime startDate, DateTime endDate)
		{
			// Returns true for every pair of dates, so the date check at the start of the
			// welcome-page step never cancels the switch.
			return true;
		}

		/// <summary>
		/// Method called before switch the pages.
		/// </summary>
		/// <param name="sender">Source of the event.</param>
		/// <param name="e">Provides data for the Wizard.BeforeSwitchPages event.</param>
		private void orderWizardCtrl_BeforeSwitchPages(object sender, DordeVel.UI.Wizard.BeforeSwitchPagesEventArgs e)
		{
			// Branches are chosen by the page being left, and each acts only on a forward move
			// (NewIndex greater than OldIndex). Going Back therefore neither counts nor downloads.
			DordeVel.UI.Wizard.OxWizardPage page = this.orderWizardCtrl.Pages[e.OldIndex];

			// Welcome page
			if (page == this.orderWizardWelcomePage && e.NewIndex > e.OldIndex)
			{
                if (!IsDatesValid(startOrderDateTimePicker.Value, endOrderDateTimePicker.Value))
                {   
					e.Cancel = true;
					return;
				}
                var orderLists = new List<OrderListEntity>();
                // One order list is built per selected payment status. With none selected, a
                // single list is built with a null status.
                var paymentStatusSelectedList = _settingDownloadOrders.PaymentStatusList.FindAll(args => args.Selected);
                if (CollectionUtils.IsElementListe(paymentStatusSelectedList))
                {
                    // For example, with PaymentConfirmed and one other status selected, two lists
                    // are built here, and two counts run below.
                    foreach (var paymentStatus in paymentStatusSelectedList)
                    {
                        orderLists.Add(
                            DownloadOrdersHelper.CreateOrderList(_settingDownloadOrders,false, paymentStatus.Name));
                    }
                }
                else
                {
                    orderLists.Add(
                        DownloadOrdersHelper.CreateOrderList(_settingDownloadOrders, false, null ));
                }
			    // Results are stored by the same index as orderLists, and the process page
			    // downloads them in that order.
			    orderListResultArray = new IDataResult<IOrderListEntity>[orderLists.Count];
                // The total is reset here so that it reflects only this counting pass.
                downloadingData.OrdersCount = 0;
				// The wait cursor is shown while the counting loop runs and is restored after it.
				Cursor = Cursors.WaitCursor;
                for (int i = 0; i < orderLists.Count; i++)
                {
                    // After the loop, the code reads downloadingData.OrdersCount as the total
                    // across all lists. The per-list results are kept by index for the download
                    // step.
                    orderListResultArray[i] = downloadingData.OrderListCount(this.orderWizardCtrl, orderLists[i]);
                }
				Cursor = Cursors.Default;

				// A count error takes precedence. In either failure case the switch is cancelled,
				// so the user stays on the welcome page.
				IDataResult<IOrderListEntity> orderListResultError = Array.Find(orderListResultArray, args => args.IsError);
				// Array.Find returns the first result with IsError set, or null. For example, two
				// lists that each count 0 with no error show the exclamation message. If any list
				// errored, its details are shown instead, even when other lists found orders.
				if (orderListResultError == null && downloadingData.OrdersCount == 0)
				{
                    MessageBox.Show(this, SR.NoSalesOrderFound, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
					return;
				}
				else if (orderListResultError != null)
				{
                    MessageBox.Show(this, orderListResultError.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
					return;
				}

                // The total and the account name are the format arguments passed to the
                // SalesOrdersToDownload resource text.
                ordersToImportLabel.Text = STRUtils.Format(SR.SalesOrdersToDownload, new object[] { downloadingData.OrdersCount, InnerServicesHelper.DataAccount.Name });
				// The maximum equals the order count. The progress handler compares reported
				// values against it: with 40 orders, a report of 41 switches to the marquee bar.
				orderProgressBar.Properties.Maximum = downloadingData.OrdersCount;
				orderProgressBar.Focus();
			}
			// Process page
			else if (page == this.orderWizardProcessPage && e.NewIndex > e.OldIndex)
			{
				// The process page runs on the wizard's background worker
				// (EnabledBackgroundWorkerNext). Results go back through e.Argument to
				// AfterSwitchPages, and from there to ResultsPage.
				System.Collections.Generic.List<IResult> resultList = new System.Collections.Generic.List<IResult>();
				// The counters are reset so that a new run starts from zero.
				downloadingData.InitProgressCount();
				downloadingData.InitDownloadedOrdersCount();
				// Lists are downloaded in the order they were counted, and all their results are
				// joined into one list for the grid. The product and user detail flags are read
				// from the bound settings object.
				for (int i = 0; i < orderListResultArray.Length; i++)
				{
					// Download orders
					resultList.AddRange(downloadingData.DownloadOrders(this.orderWizardCtrl, orderListResultArray[i], this._settingDownloadOrders.DownloadProductsDetails, 
                        this._settingDownloadOrders.DownloadUsersDetails, false, false));
				}
				// ResultsPage reads this list. If it is absent, the grid keeps its previous data
				// source.
				e.Argument = resultList;
			}
		}

		/// <summary>
		/// Method called during the operation, when the Cancel button is pressded.
		/// </summary>
		/// <param name="sender">Source of the event.</param>
		/// <param name="e">Provides data for the Wizard.Cancel event.</param>
		private void orderWizardCtrl_Cancel(object sender, DordeVel.UI.Wizard.CancelActionEventArgs e)
		{
			// While cancellation is pending, the close is suppressed and the wizard jumps to the
			// results page. This shows whatever results exist so far.
			if (this.orderWizardCtrl.CancellationPending)
			{
				// Suppressing the close keeps the form open so partial results can be read. The
				// user then leaves through the Finish text that ResultsPage puts on the cancel
				// button.
				e.Cancel = true;
				this.orderWizardCtrl.SelectedPage = orderWizardFinishPage;
				// These cancel args go to ResultsPage. When their Argument holds no List<IResult>,
				// the grid keeps its data and only the results label is refreshed.
				this.ResultsPage(e);
			}
		}

		/// <summary>
		/// Method called when progress is changed between pages of the Wizard.
		/// </summary>
		/// <param name="sender">Source of the event. </param>
		/// <param name="e">Provides data for the Wizard.ProgressChanged event.</param>
		private void orderWizardCtrl_ProgressChanged(object sender, DordeVel.UI.Wizard.ProgressChangedPagesEventArgs e)
		{
			// Marquee progress bar
			if (e.ProgressPercentage > orderProgressBar.Properties.Maximum)
			{
				// DataToDisplay goes into the marquee text, because the labels that normally show
				// it are hidden in this branch.
				this.orderProgressBarMarquee.Visible = true;
				this.orderProgressBar.Visible = this.orderCounterLabel.Visible = this.currentOrderLabel.Visible = false;
				this.orderProgressBarMarquee.Text = downloadingData.DataToDisplay;
			}
			// Basic progress bar
			else
			{
				this.orderProgressBarMarquee.Visible = false;
				this.orderProgressBar.Visible = this.orderCounterLabel.Visible = this.currentOrderLabel.Visible = true;
				// The step is 1, so each report within range advances the bar by one order.
				this.orderProgressBar.PerformStep();
                // The bar position counts reports, while this label shows the reported value
                // against the total. For example, with 40 orders, a report of 12 passes 12 and 40
                // to FileCounter.
                this.orderCounterLabel.Text = STRUtils.Format(SR.FileCounter, new object[] { e.ProgressPercentage, downloadingData.OrdersCount });
				this.currentOrderLabel.Text = downloadingData.DataToDisplay;
			}
			// Set on every report, in both branches, and it replaces the order-count text written
			// on the welcome page.
			ordersToImportLabel.Text = SR.DownloadingSalesOrderProcess;
		}

		#endregion

		/// <summary>
		/// Releases the component container when disposing explicitly, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components, which are disposed only on an explicit
			// dispose.
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Copies the result grid to the clipboard. The button is visible only after ResultsPage
		/// has shown at least one result.
		/// </summary>
		private void copyToClipBoardButton_Click(object sender, EventArgs e)
		{
			resultDataGridView.CopyClipboard(false, true);
		}

        /// <summary>
        /// Runs when the payment-status option is toggled. invoicedOrdersRadioButton_CheckedChanged
        /// applies the same enable and reset rule.
        /// </summary>
        private void UsePaymentStatusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The status list can be edited only when all orders are chosen and payment statuses
            // are in use. In every other case the selection returns to PaymentConfirmed.
            PaymentStatusCheckListBox.Enabled = allRadioButton.Checked && UsePaymentStatusCheckBox.Checked;
            if (!UsePaymentStatusCheckBox.Checked || !allRadioButton.Checked)
            {
                ResetPaymentStatusToPaymentConfirmed();
            }
        }

        /// <summary>
        /// Leaves selected only the statuses whose OrderStatusType is PaymentConfirmed, in both the
        /// settings list and the check boxes. The list box selection moves to the last such item.
        /// If no item has that type, every status ends unselected.
        /// </summary>
        private void ResetPaymentStatusToPaymentConfirmed()
        {
            // ItemCheck is detached so that SetItemChecked below does not re-enter
            // PaymentStatusCheckListBoxItemChecked, which can itself call this reset.
            PaymentStatusCheckListBox.ItemCheck -= PaymentStatusCheckListBoxItemChecked;
            for (int i = 0; i < PaymentStatusCheckListBox.Items.Count; i++)
            {
                // The same index i addresses both the list box items and PaymentStatusList, so the
                // two must stay in the same order.
                if (((PaymentStatus)PaymentStatusCheckListBox.Items[i]).OrderStatusType == OrderStatusType.PaymentConfirmed)
                {
                    // The settings flag is written here directly, because with ItemCheck detached
                    // nothing else copies the check state into PaymentStatusList.
                    _settingDownloadOrders.PaymentStatusList[i].Selected = true;
                    PaymentStatusCheckListBox.SetItemChecked(i, true);
                    PaymentStatusCheckListBox.SelectedIndex = i;
                }
                else
                {
                    PaymentStatusCheckListBox.SetItemChecked(i, false);
                    _settingDownloadOrders.PaymentStatusList[i].Selected = false;
                }
            }
            // Reattached after the loop, so that later user clicks are again mirrored into the
            // settings list.
            PaymentStatusCheckListBox.ItemCheck += PaymentStatusCheckListBoxItemChecked;
        }

        /// <summary>
        /// Runs when the wizard control loads. It pushes stored application settings into the
        /// option controls, then loads and binds the account settings.
        /// </summary>
        private void orderWizardCtrl_Load(object sender, EventArgs e)
        {
            // When DownloadingData has _CheckData set, the window title gets a suffix.
            if (downloadingData._CheckData)
            {
                Text = Text + " [CheckData]";
            }
            // The change handlers are detached while stored values are pushed into the controls.
            // Otherwise every assignment would write back to Properties.Settings and save.
            downloadProductsDetailsCheckBox.CheckedChanged -= downloadProductsDetailsCheckBox_CheckedChanged;
            downloadUsersDetailsCheckBox.CheckedChanged -= downloadUsersDeatilsCheckBox_CheckedChanged;
            invoicedOrdersRadioButton.CheckedChanged -= invoicedOrdersRadioButton_CheckedChanged;
            allRadioButton.CheckedChanged -= allRadioButton_CheckedChanged;
            // Both radio buttons are set from the one stored DownloadInvoiceOrders flag, so
            // exactly one ends up checked.
            allRadioButton.Checked = !Properties.Settings.Default.DownloadInvoiceOrders;
            invoicedOrdersRadioButton.Checked = Properties.Settings.Default.DownloadInvoiceOrders;
            // These stored values are overwritten a few lines below, before the check boxes are
            // bound to the settings object.
            downloadProductsDetailsCheckBox.Checked =Properties.Settings.Default.DownloadProducts;
            downloadUsersDetailsCheckBox.Checked = Properties.Settings.Default.DownloadUsers;
            // The radio handlers are reattached here. The detail check box handlers stay detached
            // through the forced values below and the binding setup, so those steps save nothing.
            invoicedOrdersRadioButton.CheckedChanged +=invoicedOrdersRadioButton_CheckedChanged;
            allRadioButton.CheckedChanged +=allRadioButton_CheckedChanged;
            // Both detail options start checked whatever the stored DownloadProducts and
            // DownloadUsers values were.
            downloadProductsDetailsCheckBox.Checked = downloadUsersDetailsCheckBox.Checked = true;
            // Runs while the detail check box handlers are still detached, so binding those check
            // boxes writes nothing to the application settings.
            InitBindingSettingsOrders();
            downloadUsersDetailsCheckBox.CheckedChanged += downloadUsersDeatilsCheckBox_CheckedChanged;
            downloadProductsDetailsCheckBox.CheckedChanged += downloadProductsDetailsCheckBox_CheckedChanged;
        }

        /// <summary>
        /// Called from Load. It loads the account's settings, binds the welcome-page controls to
        /// them and applies the interval preset. _settingDownloadOrders is assigned before any
        /// binding is added, so every binding targets the loaded object.
        /// </summary>
        private void InitBindingSettingsOrders()
        {
            // These handlers are detached while bindings are created and the preset range is
            // computed, so setup does not trigger a recompute or a write.
            startOrderDateTimePicker.EditValueChanged -= startOrderDateTimePicker_EditValueChanged;
            endOrderDateTimePicker.EditValueChanged -= endOrderDateTimePicker_EditValueChanged;
            IntervalTimeValueComboBox.SelectedValueChanged -= IntervalTimeValueComboBox_SelectedValueChanged;
            // Stored settings are keyed by account. If loading fails, defaults are built from the
            // local application settings instead.
            var resultSettingsDownload = DownloadOrdersHelper.LoadDownloadSettings(InnerServicesHelper.Identity.AccountId);
            if (resultSettingsDownload.IsOk)
            {
                _settingDownloadOrders = resultSettingsDownload.ExtractData<SettingDownloadOrders>();
                // Status names pass through the translation helper before the list is displayed by
                // Name.
                DownloadOrdersHelper.PaymentStatusNameTranslated(_settingDownloadOrders.PaymentStatusList);
            }
            else
            {
                // The fallback passes the negation of DownloadInvoiceOrders as the all-orders
                // choice, along with the stored OrdersManuallyConfirmed flag.
                _settingDownloadOrders = DownloadOrdersHelper.CreateSettingDownloadOrders(!Properties.Settings.Default.DownloadInvoiceOrders,
                                                                                             Properties.Settings.Default.OrdersManuallyConfirmed);
            }
            // Binding the list box to the settings list makes item order equal list order, which
            // the index-based handlers rely on.
            PaymentStatusCheckListBox.DataSource = _settingDownloadOrders.PaymentStatusList;
            PaymentStatusCheckListBox.DisplayMember = "Name";
            PaymentStatusCheckListBox.ValueMember = "Selected";
            for (int i = 0; i < PaymentStatusCheckListBox.Items.Count; i++)
            {
                // DataSource does not check items by itself, so each check box is set from its
                // Selected flag before the ItemCheck handler is attached.
                PaymentStatusCheckListBox.SetItemChecked(i, ((PaymentStatus)PaymentStatusCheckListBox.Items[i]).Selected);
            }
            PaymentStatusCheckListBox.ItemCheck += PaymentStatusCheckListBoxItemChecked;
            // Each item shows its Value. Its Key is what SelectedValue returns, and the change
            // handler checks that Key against IntervalTimeValueEnum.
            IntervalTimeValueComboBox.DataSource = DownloadOrdersHelper.IntervalTimeValueDescriptionArrayList;
            IntervalTimeValueComboBox.DisplayMember = "Value";
            IntervalTimeValueComboBox.ValueMember = "Key";
            // SelectedValue is set before the binding is added so the binding starts from the
            // stored interval.
            IntervalTimeValueComboBox.SelectedValue = _settingDownloadOrders.IntervalTimeValue;
            // With OnPropertyChanged, each control change is written into the settings object as
            // it happens, not only on validation.
            IntervalTimeValueComboBox.DataBindings.Add("SelectedValue",_settingDownloadOrders, "IntervalTimeValue",false, DataSourceUpdateMode.OnPropertyChanged);
            startOrderDateTimePicker.DataBindings.Add("Value", _settingDownloadOrders, "StartRangeDate", false, DataSourceUpdateMode.OnPropertyChanged);
            endOrderDateTimePicker.DataBindings.Add("Value", _settingDownloadOrders, "EndRangeDate", false, DataSourceUpdateMode.OnPropertyChanged);
            // The date pickers can be edited only for the Entitled interval. Every other interval
            // derives its dates from the current time.
            startOrderDateTimePicker.Enabled = endOrderDateTimePicker.Enabled = _settingDownloadOrders.IntervalTimeValue == IntervalTimeValueEnum.NoIntervalTime;
            UsePaymentStatusCheckBox.DataBindings.Add("Checked", _settingDownloadOrders, "UsePaymentStatus", false, DataSourceUpdateMode.OnPropertyChanged);
            downloadProductsDetailsCheckBox.DataBindings.Add("Checked", _settingDownloadOrders, "DownloadProductsDetails", false, DataSourceUpdateMode.OnPropertyChanged);
            downloadUsersDetailsCheckBox.DataBindings.Add("Checked", _settingDownloadOrders, "DownloadUsersDetails", false, DataSourceUpdateMode.OnPropertyChanged);
            allRadioButton.DataBindings.Add("Checked", _settingDownloadOrders, "OptionTypeAllSelected", false, DataSourceUpdateMode.OnPropertyChanged);
            // The save button's Enabled state follows the SettingsCouldBeSaved property of the
            // settings object.
            saveSettingsButton.DataBindings.Add("Enabled", _settingDownloadOrders, "SettingsCouldBeSaved", false, DataSourceUpdateMode.OnPropertyChanged);
            // Initial enabling follows UsePaymentStatus alone. The radio-button part of the rule
            // is applied later by the change handlers.
            PaymentStatusCheckListBox.Enabled = _settingDownloadOrders.UsePaymentStatus;
            // The date handlers are reattached before the preset is computed, so the picker writes
            // in ComputeStartRangeDate are also copied into the settings. The interval handler
            // stays detached until the end.
            startOrderDateTimePicker.EditValueChanged += startOrderDateTimePicker_EditValueChanged;
            endOrderDateTimePicker.EditValueChanged += endOrderDateTimePicker_EditValueChanged;
            // A non-Entitled preset is recomputed relative to now each time the form opens. Only
            // Entitled keeps the stored start and end dates.
            if(_settingDownloadOrders.IntervalTimeValue != IntervalTimeValueEnum.NoIntervalTime)
            {
                ComputeStartRangeDate(_settingDownloadOrders.IntervalTimeValue);
            }
            IntervalTimeValueComboBox.SelectedValueChanged+=IntervalTimeValueComboBox_SelectedValueChanged;
        }

        /// <summary>
        /// Mirrors a user check or uncheck into PaymentStatusList and keeps at least one status
        /// selected.
        /// </summary>
        private void PaymentStatusCheckListBoxItemChecked(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the pending e.NewValue is copied
            // into the settings list. Item i of the list box is item i of PaymentStatusList,
            // because that list is its DataSource.
            _settingDownloadOrders.PaymentStatusList[e.Index].Selected = e.NewValue == CheckState.Checked;
            // For example, if only PaymentConfirmed is selected and the user unchecks it, its flag
            // becomes false, Find returns null, and the reset below runs.
            var result = _settingDownloadOrders.PaymentStatusList.Find(args => args.Selected);
            // Unchecking the last selected status would leave nothing selected. The selection then
            // falls back to PaymentConfirmed only.
            if (result == null)
            {
                ResetPaymentStatusToPaymentConfirmed();
                // The reset has already checked PaymentConfirmed, but the pending change is
                // applied after this handler returns. Only when the item being unchecked is index
                // 0 is the pending value forced back to checked.
                if (e.Index == 0)
                {
                    e.NewValue = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Each detail check box stores its state in the application settings and saves at once.
        /// Load keeps these handlers detached while it sets the boxes.
        /// </summary>
        private void downloadProductsDetailsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.DownloadProducts = downloadProductsDetailsCheckBox.Checked;
            Properties.Settings.Default.Save();
        }
        private void downloadUsersDeatilsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.DownloadUsers = downloadUsersDetailsCheckBox.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Fires on both check and uncheck, so switching between the two radio buttons runs it once
        /// for each change of the invoiced button.
        /// </summary>
        private void invoicedOrdersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing invoiced orders locks the status list and resets it to PaymentConfirmed
            // before the choice is saved.
            PaymentStatusCheckListBox.Enabled = allRadioButton.Checked && UsePaymentStatusCheckBox.Checked;
            if (!UsePaymentStatusCheckBox.Checked || !allRadioButton.Checked)
            {
                ResetPaymentStatusToPaymentConfirmed();
            }
            // The stored flag is the invoiced button's state, the same value
            // allRadioButton_CheckedChanged writes. One switch can therefore save the same value
            // twice.
            Properties.Settings.Default.DownloadInvoiceOrders = invoicedOrdersRadioButton.Checked;
            Properties.Settings.Default.Save();
        }
        
        private void allRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons persist the same flag, taken from the invoiced button, so either
            // one's change event stores the current choice.
            Properties.Settings.Default.DownloadInvoiceOrders = invoicedOrdersRadioButton.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Persists the bound settings object, with its statuses, interval, dates and detail flags,
        /// for the current account.
        /// </summary>
        private void saveSettingsButton_Click(object sender, EventArgs e)
        {
           // Settings are saved per account. On failure, the error is shown and no confirmation
           // message appears.
           IResult result = DownloadOrdersHelper.SaveDownloadSettings(_settingDownloadOrders,InnerServicesHelper.Identity.AccountId);
           if(!result.IsOk)
           {
               MessageBox.Show(this,result.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
               return;
           }
            MessageBox.Show(this, SR.SchedulerParametersSaved, Text, MessageBoxButtons.OK);
        }

		/// <summary>
		/// Saves the application settings while the interval handler is detached.
		/// </summary>
		private void ordersManuallyConfirmedCheckBox_CheckedChanged(object sender, EventArgs e)
		{
            // The interval handler is detached during the save so that saving does not recompute
            // the date range.
            IntervalTimeValueComboBox.SelectedValueChanged -= IntervalTimeValueComboBox_SelectedValueChanged;
            Properties.Settings.Default.Save();
            IntervalTimeValueComboBox.SelectedValueChanged += IntervalTimeValueComboBox_SelectedValueChanged;
		}

        /// <summary>
        /// Applies a newly chosen preset. It stores the preset, enables the pickers only for
        /// NoIntervalTime, and refills the dates.
        /// </summary>
        private void IntervalTimeValueComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be a non-enum value while the DataSource is being bound. Only a
            // real interval value updates the settings.
            if (IntervalTimeValueComboBox.SelectedValue is IntervalTimeValueEnum)
            {
                _settingDownloadOrders.IntervalTimeValue = (IntervalTimeValueEnum)IntervalTimeValueComboBox.SelectedValue;
                var value =(IntervalTimeValueEnum)IntervalTimeValueComboBox.SelectedValue;
                startOrderDateTimePicker.Enabled = endOrderDateTimePicker.Enabled = value == IntervalTimeValueEnum.NoIntervalTime;
                // For NoIntervalTime this call changes nothing, so the pickers keep their last
                // dates for manual editing.
                ComputeStartRangeDate(value);
            }
        }

        /// <summary>
        /// Only presets other than NoIntervalTime have an effect. When the pickers'
        /// EditValueChanged handlers are attached, they also copy the new dates into the settings.
        /// </summary>
        private void ComputeStartRangeDate(IntervalTimeValueEnum intervalTimeValueEnum)
        {
            if (intervalTimeValueEnum != IntervalTimeValueEnum.NoIntervalTime)
            {
                // The end date is now, and the start date is computed backward from that end for
                // the chosen interval. Both the settings object and the pickers are set so they
                // agree.
                _settingDownloadOrders.EndRangeDate= endOrderDateTimePicker.DateTime = DateTime.Now;
                // The start is computed from the end picker's value just set to now, so both
                // bounds come from the same instant.
                _settingDownloadOrders.StartRangeDate = startOrderDateTimePicker.DateTime = DownloadOrdersHelper.ComputeDateTime(
                    intervalTimeValueEnum, endOrderDateTimePicker.DateTime, false);
            }
        }

        /// <summary>
        /// The two alternatives differ only in UsePaymentStatusCheckBox.Checked, so the result
        /// depends on the interval alone. Any value other than NoIntervalTime gives true, whatever
        /// the check box state.
        /// </summary>
        private bool SaveSettingsButttonEnabled()
        {
            return 
                (
                    (IntervalTimeValueEnum) IntervalTimeValueComboBox.SelectedValue != IntervalTimeValueEnum.NoIntervalTime && !UsePaymentStatusCheckBox.Checked
                )
                 ||
                 (
                     UsePaymentStatusCheckBox.Checked && (IntervalTimeValueEnum)IntervalTimeValueComboBox.SelectedValue != IntervalTimeValueEnum.NoIntervalTime
                 )
                ;
        }

        /// <summary>
        /// Copies a start date typed by the user into the settings object.
        /// </summary>
        private void startOrderDateTimePicker_EditValueChanged(object sender, EventArgs e)
        {
            // The combo box handler is detached while the date is written, so that changing the
            // range does not trigger a preset recompute.
            IntervalTimeValueComboBox.SelectedValueChanged -= IntervalTimeValueComboBox_SelectedValueChanged;
            _settingDownloadOrders.StartRangeDate = startOrderDateTimePicker.DateTime;
            IntervalTimeValueComboBox.SelectedValueChanged += IntervalTimeValueComboBox_SelectedValueChanged;
        }

        /// <summary>
        /// Copies an end date typed by the user into the settings object.
        /// </summary>
        private void endOrderDateTimePicker_EditValueChanged(object sender, EventArgs e)
        {
            // Same as for the start date: the preset handler stays detached during the write.
            IntervalTimeValueComboBox.SelectedValueChanged -= IntervalTimeValueComboBox_SelectedValueChanged;
            _settingDownloadOrders.EndRangeDate = endOrderDateTimePicker.DateTime;
            IntervalTimeValueComboBox.SelectedValueChanged += IntervalTimeValueComboBox_SelectedValueChanged;
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Creates every control, applies localized resources and wires the handlers that Load and
		/// other methods later detach and reattach. Pages is filled in the order welcome, process,
		/// finish, and the forward-move index comparisons in BeforeSwitchPages depend on that
		/// order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadingOrdersWizard));
			System.Windows.Forms.DataGridViewCellStyle alternatingRowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle errorDetailsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.imagefolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.syncScheduleTaskComponent = new DordeVel.Scheduling.SyncScheduleTaskComponent();
			this.otherImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.thumbnailImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.orderWizardFinishPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.copyToClipBoardButton = new DordeVel.UI.CommonControls.OxButton();
			this.resultsLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.oxGroupBox1 = new DordeVel.UI.CommonControls.OxGroupBox();
			this.resultDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
			this.isErrorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.statusCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errorDetailsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.detailsExceptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.resultServiceBindingSource = new System.Windows.Forms.BindingSource();
			this.orderWizardWelcomePage = new DordeVel.UI.Wizard.OxWizardPage();
			this.DownloadGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.downloadProductsDetailsCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.downloadUsersDetailsCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.saveSettingsButton = new DordeVel.UI.CommonControls.OxButton();
			this.DateRangeGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.oxLabel2 = new DordeVel.UI.CommonControls.OxLabel();
			this.IntervalTimeValueComboBox = new DordeVel.UI.CommonControls.OxComboBox();
			this.endOrderLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.startOrderDateTimePicker = new DordeVel.UI.CommonControls.OxDateTimePicker();
			this.startDateLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.endOrderDateTimePicker = new DordeVel.UI.CommonControls.OxDateTimePicker();
			this.OptionsGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.invoicedOrdersRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
			this.allRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
			this.PaymentStatusGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.UsePaymentStatusCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			this.PaymentStatusCheckListBox = new System.Windows.Forms.CheckedListBox();
			this.orderWizardProcessPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.orderProgressBarMarquee = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.orderProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.currentOrderLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.orderCounterLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.ordersToImportLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.orderWizardCtrl = new DordeVel.UI.Wizard.OxWizard();
			((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
			this.orderWizardFinishPage.SuspendLayout();
			this.oxGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).BeginInit();
			this.orderWizardWelcomePage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DownloadGroupControl)).BeginInit();
			this.DownloadGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DateRangeGroupControl)).BeginInit();
			this.DateRangeGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.startOrderDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startOrderDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.endOrderDateTimePicker.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.endOrderDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).BeginInit();
			this.OptionsGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PaymentStatusGroupControl)).BeginInit();
			this.PaymentStatusGroupControl.SuspendLayout();
			this.orderWizardProcessPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.orderProgressBarMarquee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orderProgressBar.Properties)).BeginInit();
			this.orderWizardCtrl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// syncScheduleTaskComponent
			// 
			this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
			this.syncScheduleTaskComponent.MBoxStyle = DordeVel.Helpers.MessageBoxStyle.XtraMessageBox;
			resources.ApplyResources(this.syncScheduleTaskComponent, "syncScheduleTaskComponent");
			this.syncScheduleTaskComponent.Owner = this;
			this.syncScheduleTaskComponent.PaternCaption = null;
			this.syncScheduleTaskComponent.PaternMessage = null;
			this.syncScheduleTaskComponent.SyncType = DordeVel.Scheduling.SyncScheduleTaskType.DownloadOrders;
			// 
			// otherImageWizardPage
			// 
			resources.ApplyResources(this.otherImageWizardPage, "otherImageWizardPage");
			this.otherImageWizardPage.Name = "otherImageWizardPage";
			// 
			// thumbnailImageWizardPage
			// 
			resources.ApplyResources(this.thumbnailImageWizardPage, "thumbnailImageWizardPage");
			this.thumbnailImageWizardPage.Name = "thumbnailImageWizardPage";
			// 
			// orderWizardFinishPage
			// 
			this.orderWizardFinishPage.Controls.Add(this.copyToClipBoardButton);
			this.orderWizardFinishPage.Controls.Add(this.resultsLabel);
			this.orderWizardFinishPage.Controls.Add(this.oxGroupBox1);
			resources.ApplyResources(this.orderWizardFinishPage, "orderWizardFinishPage");
			this.orderWizardFinishPage.Name = "orderWizardFinishPage";
			// 
			// copyToClipBoardButton
			// 
			this.copyToClipBoardButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.copyToClipBoardButton.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.copyToClipBoardButton, "copyToClipBoardButton");
			this.copyToClipBoardButton.Name = "copyToClipBoardButton";
			this.copyToClipBoardButton.UseVisualStyleBackColor = true;
			this.copyToClipBoardButton.Click += new System.EventHandler(this.copyToClipBoardButton_Click);
			// 
			// resultsLabel
			// 
			resources.ApplyResources(this.resultsLabel, "resultsLabel");
			this.resultsLabel.ForeColor = System.Drawing.Color.FromArgb(39, 60, 100);
			this.resultsLabel.Name = "resultsLabel";
			// 
			// oxGroupBox1
			// 
			this.oxGroupBox1.Controls.Add(this.resultDataGridView);
			this.oxGroupBox1.CurrentIndex = 0;
			resources.ApplyResources(this.oxGroupBox1, "oxGroupBox1");
			this.oxGroupBox1.Name = "oxGroupBox1";
			this.oxGroupBox1.TabStop = false;
			// 
			// resultDataGridView
			// 
			this.resultDataGridView.AllowUserToDeleteRows = false;
			alternatingRowsCellStyle.BackColor = System.Drawing.Color.LightGray;
			alternatingRowsCellStyle.ForeColor = System.Drawing.Color.Red;
			alternatingRowsCellStyle.SelectionBackColor = System.Drawing.Color.LightGray;
			alternatingRowsCellStyle.SelectionForeColor = System.Drawing.Color.Red;
			this.resultDataGridView.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
			this.resultDataGridView.AutoGenerateColumns = false;
			this.resultDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.resultDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.resultDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resultDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.resultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.resultDataGridView.ColumnHeadersVisible = false;
			this.resultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.isErrorDataGridViewCheckBoxColumn,
				this.statusCodeDataGridViewTextBoxColumn,
				this.errorDetailsDataGridViewTextBoxColumn,
				this.detailsExceptionDataGridViewTextBoxColumn});
			this.resultDataGridView.DataSource = this.resultServiceBindingSource;
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
			defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.resultDataGridView.DefaultCellStyle = defaultCellStyle;
			this.resultDataGridView.GridColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.resultDataGridView, "resultDataGridView");
			this.resultDataGridView.MultiSelect = false;
			this.resultDataGridView.Name = "resultDataGridView";
			this.resultDataGridView.ReadOnly = true;
			this.resultDataGridView.RowHeadersVisible = false;
			this.resultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.resultDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// isErrorDataGridViewCheckBoxColumn
			// 
			this.isErrorDataGridViewCheckBoxColumn.DataPropertyName = "IsError";
			resources.ApplyResources(this.isErrorDataGridViewCheckBoxColumn, "isErrorDataGridViewCheckBoxColumn");
			this.isErrorDataGridViewCheckBoxColumn.Name = "isErrorDataGridViewCheckBoxColumn";
			this.isErrorDataGridViewCheckBoxColumn.ReadOnly = true;
			// 
			// statusCodeDataGridViewTextBoxColumn
			// 
			this.statusCodeDataGridViewTextBoxColumn.DataPropertyName = "StatusCode";
			resources.ApplyResources(this.statusCodeDataGridViewTextBoxColumn, "statusCodeDataGridViewTextBoxColumn");
			this.statusCodeDataGridViewTextBoxColumn.Name = "statusCodeDataGridViewTextBoxColumn";
			this.statusCodeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// errorDetailsDataGridViewTextBoxColumn
			// 
			this.errorDetailsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.errorDetailsDataGridViewTextBoxColumn.DataPropertyName = "ErrorDetails";
			errorDetailsCellStyle.ForeColor = System.Drawing.Color.Red;
			errorDetailsCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
			errorDetailsCellStyle.SelectionForeColor = System.Drawing.Color.Red;
			errorDetailsCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.errorDetailsDataGridViewTextBoxColumn.DefaultCellStyle = errorDetailsCellStyle;
			resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn, "errorDetailsDataGridViewTextBoxColumn");
			this.errorDetailsDataGridViewTextBoxColumn.Name = "errorDetailsDataGridViewTextBoxColumn";
			this.errorDetailsDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// detailsExceptionDataGridViewTextBoxColumn
			// 
			this.detailsExceptionDataGridViewTextBoxColumn.DataPropertyName = "DetailsException";
			resources.ApplyResources(this.detailsExceptionDataGridViewTextBoxColumn, "detailsExceptionDataGridViewTextBoxColumn");
			this.detailsExceptionDataGridViewTextBoxColumn.Name = "detailsExceptionDataGridViewTextBoxColumn";
			this.detailsExceptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// resultServiceBindingSource
			// 
			this.resultServiceBindingSource.DataSource = typeof(Ox.Sys.OxServices.ResultService);
			// 
			// orderWizardWelcomePage
			// 
			this.orderWizardWelcomePage.Controls.Add(this.DownloadGroupControl);
			this.orderWizardWelcomePage.Controls.Add(this.saveSettingsButton);
			this.orderWizardWelcomePage.Controls.Add(this.DateRangeGroupControl);
			this.orderWizardWelcomePage.Controls.Add(this.OptionsGroupControl);
			this.orderWizardWelcomePage.Controls.Add(this.PaymentStatusGroupControl);
			resources.ApplyResources(this.orderWizardWelcomePage, "orderWizardWelcomePage");
			this.orderWizardWelcomePage.Name = "orderWizardWelcomePage";
			this.orderWizardWelcomePage.Style = DordeVel.UI.Wizard.OxWizardPageStyle.Welcome;
			// 
			// DownloadGroupControl
			// 
			this.DownloadGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DownloadGroupControl.Appearance.BackColor")));
			this.DownloadGroupControl.Appearance.Options.UseBackColor = true;
			this.DownloadGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.DownloadGroupControl.Controls.Add(this.downloadProductsDetailsCheckBox);
			this.DownloadGroupControl.Controls.Add(this.downloadUsersDetailsCheckBox);
			resources.ApplyResources(this.DownloadGroupControl, "DownloadGroupControl");
			this.DownloadGroupControl.Name = "DownloadGroupControl";
			// 
			// downloadProductsDetailsCheckBox
			// 
			resources.ApplyResources(this.downloadProductsDetailsCheckBox, "downloadProductsDetailsCheckBox");
			this.downloadProductsDetailsCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.downloadProductsDetailsCheckBox.Name = "downloadProductsDetailsCheckBox";
			this.downloadProductsDetailsCheckBox.UseVisualStyleBackColor = false;
			this.downloadProductsDetailsCheckBox.CheckedChanged += new System.EventHandler(this.downloadProductsDetailsCheckBox_CheckedChanged);
			// 
			// downloadUsersDetailsCheckBox
			// 
			resources.ApplyResources(this.downloadUsersDetailsCheckBox, "downloadUsersDetailsCheckBox");
			this.downloadUsersDetailsCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.downloadUsersDetailsCheckBox.Name = "downloadUsersDetailsCheckBox";
			this.downloadUsersDetailsCheckBox.UseVisualStyleBackColor = false;
			this.downloadUsersDetailsCheckBox.CheckedChanged += new System.EventHandler(this.downloadUsersDeatilsCheckBox_CheckedChanged);
			// 
			// saveSettingsButton
			// 
			this.saveSettingsButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.saveSettingsButton.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.saveSettingsButton, "saveSettingsButton");
			this.saveSettingsButton.Name = "saveSettingsButton";
			this.saveSettingsButton.UseVisualStyleBackColor = true;
			this.saveSettingsButton.Click += new System.EventHandler(this.saveSettingsButton_Click);
			// 
			// DateRangeGroupControl
			// 
			this.DateRangeGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("DateRangeGroupControl.Appearance.BackColor")));
			this.DateRangeGroupControl.Appearance.Options.UseBackColor = true;
			this.DateRangeGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.DateRangeGroupControl.Controls.Add(this.oxLabel2);
			this.DateRangeGroupControl.Controls.Add(this.IntervalTimeValueComboBox);
			this.DateRangeGroupControl.Controls.Add(this.endOrderLabel);
			this.DateRangeGroupControl.Controls.Add(this.startOrderDateTimePicker);
			this.DateRangeGroupControl.Controls.Add(this.startDateLabel);
			this.DateRangeGroupControl.Controls.Add(this.endOrderDateTimePicker);
			resources.ApplyResources(this.DateRangeGroupControl, "DateRangeGroupControl");
			this.DateRangeGroupControl.Name = "DateRangeGroupControl";
			// 
			// oxLabel2
			// 
			resources.ApplyResources(this.oxLabel2, "oxLabel2");
			this.oxLabel2.BackColor = System.Drawing.Color.Transparent;
			this.oxLabel2.Name = "oxLabel2";
			// 
			// IntervalTimeValueComboBox
			// 
			this.IntervalTimeValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IntervalTimeValueComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.IntervalTimeValueComboBox, "IntervalTimeValueComboBox");
			this.IntervalTimeValueComboBox.Name = "IntervalTimeValueComboBox";
			this.IntervalTimeValueComboBox.SelectedValueChanged += new System.EventHandler(this.IntervalTimeValueComboBox_SelectedValueChanged);
			// 
			// endOrderLabel
			// 
			resources.ApplyResources(this.endOrderLabel, "endOrderLabel");
			this.endOrderLabel.BackColor = System.Drawing.Color.Transparent;
			this.endOrderLabel.Name = "endOrderLabel";
			// 
			// startOrderDateTimePicker
			// 
			resources.ApplyResources(this.startOrderDateTimePicker, "startOrderDateTimePicker");
			this.startOrderDateTimePicker.MaxValue = new System.DateTime(0L);
			this.startOrderDateTimePicker.MinDate = new System.DateTime(2010, 1, 15, 0, 0, 0, 0);
			this.startOrderDateTimePicker.Name = "startOrderDateTimePicker";
			this.startOrderDateTimePicker.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.startOrderDateTimePicker.Properties.AutoHeight = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.AutoHeight")));
			this.startOrderDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("startOrderDateTimePicker.Properties.Buttons"))))});
			this.startOrderDateTimePicker.Properties.DisplayFormat.FormatString = "f";
			this.startOrderDateTimePicker.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.startOrderDateTimePicker.Properties.EditFormat.FormatString = "f";
			this.startOrderDateTimePicker.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.startOrderDateTimePicker.Properties.Mask.EditMask = resources.GetString("startOrderDateTimePicker.Properties.Mask.EditMask");
			this.startOrderDateTimePicker.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.Mask.IgnoreMaskBlank")));
			this.startOrderDateTimePicker.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.Mask.SaveLiteral")));
			this.startOrderDateTimePicker.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.Mask.ShowPlaceHolders")));
			this.startOrderDateTimePicker.Properties.MinValue = new System.DateTime(2010, 1, 15, 0, 0, 0, 0);
			this.startOrderDateTimePicker.Properties.NullValuePrompt = resources.GetString("startOrderDateTimePicker.Properties.NullValuePrompt");
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.VistaTimeProperties.AutoHeight")));
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.EditMask");
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.MaskType")));
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.SaveLiteral")));
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("startOrderDateTimePicker.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
			this.startOrderDateTimePicker.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("startOrderDateTimePicker.Properties.VistaTimeProperties.NullValuePrompt");
			this.startOrderDateTimePicker.Value = new System.DateTime(2010, 2, 16, 0, 0, 0, 0);
			this.startOrderDateTimePicker.EditValueChanged += new System.EventHandler(this.startOrderDateTimePicker_EditValueChanged);
			// 
			// startDateLabel
			// 
			resources.ApplyResources(this.startDateLabel, "startDateLabel");
			this.startDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.startDateLabel.Name = "startDateLabel";
			// 
			// endOrderDateTimePicker
			// 
			resources.ApplyResources(this.endOrderDateTimePicker, "endOrderDateTimePicker");
			this.endOrderDateTimePicker.MaxValue = new System.DateTime(0L);
			this.endOrderDateTimePicker.MinDate = new System.DateTime(2010, 1, 15, 0, 0, 0, 0);
			this.endOrderDateTimePicker.Name = "endOrderDateTimePicker";
			this.endOrderDateTimePicker.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.endOrderDateTimePicker.Properties.AutoHeight = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.AutoHeight")));
			this.endOrderDateTimePicker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("endOrderDateTimePicker.Properties.Buttons"))))});
			this.endOrderDateTimePicker.Properties.DisplayFormat.FormatString = "f";
			this.endOrderDateTimePicker.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.endOrderDateTimePicker.Properties.EditFormat.FormatString = "f";
			this.endOrderDateTimePicker.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.endOrderDateTimePicker.Properties.Mask.EditMask = resources.GetString("endOrderDateTimePicker.Properties.Mask.EditMask");
			this.endOrderDateTimePicker.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.Mask.IgnoreMaskBlank")));
			this.endOrderDateTimePicker.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.Mask.SaveLiteral")));
			this.endOrderDateTimePicker.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.Mask.ShowPlaceHolders")));
			this.endOrderDateTimePicker.Properties.MinValue = new System.DateTime(2010, 1, 15, 0, 0, 0, 0);
			this.endOrderDateTimePicker.Properties.NullValuePrompt = resources.GetString("endOrderDateTimePicker.Properties.NullValuePrompt");
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.AutoHeight = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.VistaTimeProperties.AutoHeight")));
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.EditMask = resources.GetString("endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.EditMask");
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.IgnoreMaskBlank")));
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.MaskType")));
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.SaveLiteral")));
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("endOrderDateTimePicker.Properties.VistaTimeProperties.Mask.ShowPlaceHolders")));
			this.endOrderDateTimePicker.Properties.VistaTimeProperties.NullValuePrompt = resources.GetString("endOrderDateTimePicker.Properties.VistaTimeProperties.NullValuePrompt");
			this.endOrderDateTimePicker.Value = new System.DateTime(2010, 11, 15, 0, 0, 0, 0);
			this.endOrderDateTimePicker.EditValueChanged += new System.EventHandler(this.endOrderDateTimePicker_EditValueChanged);
			// 
			// OptionsGroupControl
			// 
			this.OptionsGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("OptionsGroupControl.Appearance.BackColor")));
			this.OptionsGroupControl.Appearance.Options.UseBackColor = true;
			this.OptionsGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.OptionsGroupControl.Controls.Add(this.invoicedOrdersRadioButton);
			this.OptionsGroupControl.Controls.Add(this.allRadioButton);
			resources.ApplyResources(this.OptionsGroupControl, "OptionsGroupControl");
			this.OptionsGroupControl.Name = "OptionsGroupControl";
			// 
			// invoicedOrdersRadioButton
			// 
			resources.ApplyResources(this.invoicedOrdersRadioButton, "invoicedOrdersRadioButton");
			this.invoicedOrdersRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.invoicedOrdersRadioButton.Name = "invoicedOrdersRadioButton";
			this.invoicedOrdersRadioButton.OffColor = System.Drawing.Color.Empty;
			this.invoicedOrdersRadioButton.OnColor = System.Drawing.Color.Empty;
			this.invoicedOrdersRadioButton.TabStop = true;
			this.invoicedOrdersRadioButton.UseVisualStyleBackColor = false;
			this.invoicedOrdersRadioButton.CheckedChanged += new System.EventHandler(this.invoicedOrdersRadioButton_CheckedChanged);
			// 
			// allRadioButton
			// 
			resources.ApplyResources(this.allRadioButton, "allRadioButton");
			this.allRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.allRadioButton.Name = "allRadioButton";
			this.allRadioButton.OffColor = System.Drawing.Color.Empty;
			this.allRadioButton.OnColor = System.Drawing.Color.Empty;
			this.allRadioButton.TabStop = true;
			this.allRadioButton.UseVisualStyleBackColor = false;
			this.allRadioButton.CheckedChanged += new System.EventHandler(this.allRadioButton_CheckedChanged);
			// 
			// PaymentStatusGroupControl
			// 
			this.PaymentStatusGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PaymentStatusGroupControl.Appearance.BackColor")));
			this.PaymentStatusGroupControl.Appearance.Options.UseBackColor = true;
			this.PaymentStatusGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.PaymentStatusGroupControl.Controls.Add(this.UsePaymentStatusCheckBox);
			this.PaymentStatusGroupControl.Controls.Add(this.PaymentStatusCheckListBox);
			resources.ApplyResources(this.PaymentStatusGroupControl, "PaymentStatusGroupControl");
			this.PaymentStatusGroupControl.Name = "PaymentStatusGroupControl";
			// 
			// UsePaymentStatusCheckBox
			// 
			resources.ApplyResources(this.UsePaymentStatusCheckBox, "UsePaymentStatusCheckBox");
			this.UsePaymentStatusCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.UsePaymentStatusCheckBox.Name = "UsePaymentStatusCheckBox";
			this.UsePaymentStatusCheckBox.UseVisualStyleBackColor = false;
			this.UsePaymentStatusCheckBox.CheckedChanged += new System.EventHandler(this.UsePaymentStatusCheckBox_CheckedChanged);
			// 
			// PaymentStatusCheckListBox
			// 
			this.PaymentStatusCheckListBox.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
			this.PaymentStatusCheckListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.PaymentStatusCheckListBox.CheckOnClick = true;
			this.PaymentStatusCheckListBox.FormattingEnabled = true;
			resources.ApplyResources(this.PaymentStatusCheckListBox, "PaymentStatusCheckListBox");
			this.PaymentStatusCheckListBox.Name = "PaymentStatusCheckListBox";
			// 
			// orderWizardProcessPage
			// 
			this.orderWizardProcessPage.Controls.Add(this.orderProgressBarMarquee);
			this.orderWizardProcessPage.Controls.Add(this.orderProgressBar);
			this.orderWizardProcessPage.Controls.Add(this.currentOrderLabel);
			this.orderWizardProcessPage.Controls.Add(this.orderCounterLabel);
			this.orderWizardProcessPage.Controls.Add(this.ordersToImportLabel);
			this.orderWizardProcessPage.EnabledBackgroundWorkerNext = DordeVel.UI.Wizard.WizardPageBackgroundWorker.Enabled;
			resources.ApplyResources(this.orderWizardProcessPage, "orderWizardProcessPage");
			this.orderWizardProcessPage.Name = "orderWizardProcessPage";
			// 
			// orderProgressBarMarquee
			// 
			resources.ApplyResources(this.orderProgressBarMarquee, "orderProgressBarMarquee");
			this.orderProgressBarMarquee.Name = "orderProgressBarMarquee";
			this.orderProgressBarMarquee.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("orderProgressBarMarquee.Properties.Appearance.Font")));
			this.orderProgressBarMarquee.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBarMarquee.Properties.Appearance.ForeColor")));
			this.orderProgressBarMarquee.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.orderProgressBarMarquee.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.orderProgressBarMarquee.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.orderProgressBarMarquee.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.orderProgressBarMarquee.Properties.EndColor = System.Drawing.Color.FromArgb(60, 146, 202);
			this.orderProgressBarMarquee.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.orderProgressBarMarquee.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.orderProgressBarMarquee.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.PingPong;
			this.orderProgressBarMarquee.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.orderProgressBarMarquee.Properties.ShowTitle = true;
			this.orderProgressBarMarquee.Properties.StartColor = System.Drawing.Color.FromArgb(60, 146, 202);
			this.orderProgressBarMarquee.ShowToolTips = false;
			this.orderProgressBarMarquee.UseWaitCursor = true;
			// 
			// orderProgressBar
			// 
			resources.ApplyResources(this.orderProgressBar, "orderProgressBar");
			this.orderProgressBar.Name = "orderProgressBar";
			this.orderProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("orderProgressBar.Properties.Appearance.Font")));
			this.orderProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("orderProgressBar.Properties.Appearance.ForeColor")));
			this.orderProgressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.orderProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(39, 60, 100);
			this.orderProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.orderProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.orderProgressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.orderProgressBar.Properties.ShowTitle = true;
			this.orderProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(39, 60, 100);
			this.orderProgressBar.Properties.Step = 1;
			// 
			// currentOrderLabel
			// 
			resources.ApplyResources(this.currentOrderLabel, "currentOrderLabel");
			this.currentOrderLabel.AutoEllipsis = true;
			this.currentOrderLabel.BackColor = System.Drawing.Color.White;
			this.currentOrderLabel.ForeColor = System.Drawing.Color.FromArgb(39, 60, 100);
			this.currentOrderLabel.Name = "currentOrderLabel";
			// 
			// orderCounterLabel
			// 
			resources.ApplyResources(this.orderCounterLabel, "orderCounterLabel");
			this.orderCounterLabel.AutoEllipsis = true;
			this.orderCounterLabel.BackColor = System.Drawing.Color.White;
			this.orderCounterLabel.ForeColor = System.Drawing.Color.FromArgb(39, 60, 100);
			this.orderCounterLabel.Name = "orderCounterLabel";
			// 
			// ordersToImportLabel
			// 
			this.ordersToImportLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ordersToImportLabel, "ordersToImportLabel");
			this.ordersToImportLabel.ForeColor = System.Drawing.Color.FromArgb(39, 60, 100);
			this.ordersToImportLabel.Name = "ordersToImportLabel";
			// 
			// orderWizardCtrl
			// 
			this.orderWizardCtrl.Controls.Add(this.orderWizardWelcomePage);
			this.orderWizardCtrl.Controls.Add(this.orderWizardFinishPage);
			this.orderWizardCtrl.Controls.Add(this.orderWizardProcessPage);
			this.orderWizardCtrl.Controls.Add(this.thumbnailImageWizardPage);
			this.orderWizardCtrl.Controls.Add(this.otherImageWizardPage);
			this.orderWizardCtrl.EnabledBackgroundWorker = true;
			this.orderWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
			resources.ApplyResources(this.orderWizardCtrl, "orderWizardCtrl");
			this.orderWizardCtrl.Name = "orderWizardCtrl";
			this.orderWizardCtrl.Pages.AddRange(new DordeVel.UI.Wizard.OxWizardPage[] {
				this.orderWizardWelcomePage,
				this.orderWizardProcessPage,
				this.orderWizardFinishPage});
			this.orderWizardCtrl.ProgressChanged += new DordeVel.UI.Wizard.OxWizard.ProgressChangedPagesEventHandler(this.orderWizardCtrl_ProgressChanged);
			this.orderWizardCtrl.BeforeSwitchPages += new DordeVel.UI.Wizard.OxWizard.BeforeSwitchPagesEventHandler(this.orderWizardCtrl_BeforeSwitchPages);
			this.orderWizardCtrl.AfterSwitchPages += new DordeVel.UI.Wizard.OxWizard.AfterSwitchPagesEventHandler(this.orderWizardCtrl_AfterSwitchPages);
			this.orderWizardCtrl.Cancel += new DordeVel.UI.Wizard.OxWizard.CancelActionEventHandler(this.orderWizardCtrl_Cancel);
			this.orderWizardCtrl.Load += new System.EventHandler(this.orderWizardCtrl_Load);
			// 
			// DownloadingOrdersWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.orderWizardCtrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "DownloadingOrdersWizard";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
			this.orderWizardFinishPage.ResumeLayout(false);
			this.oxGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).EndInit();
			this.orderWizardWelcomePage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DownloadGroupControl)).EndInit();
			this.DownloadGroupControl.ResumeLayout(false);
			this.DownloadGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DateRangeGroupControl)).EndInit();
			this.DateRangeGroupControl.ResumeLayout(false);
			this.DateRangeGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.startOrderDateTimePicker.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startOrderDateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.endOrderDateTimePicker.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.endOrderDateTimePicker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OptionsGroupControl)).EndInit();
			this.OptionsGroupControl.ResumeLayout(false);
			this.OptionsGroupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PaymentStatusGroupControl)).EndInit();
			this.PaymentStatusGroupControl.ResumeLayout(false);
			this.PaymentStatusGroupControl.PerformLayout();
			this.orderWizardProcessPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.orderProgressBarMarquee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orderProgressBar.Properties)).EndInit();
			this.orderWizardCtrl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
