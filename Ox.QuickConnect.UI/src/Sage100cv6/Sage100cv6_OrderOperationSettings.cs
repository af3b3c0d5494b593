/*
 * Loads the order-export settings for one connector, shows them in the designer-built controls and
 * saves them when the host validates. The Load handler fetches the shared settings, fills in
 * defaults when they are absent, and deserializes the generic settings into a view model. Controls
 * are bound to that model only when the operation is allowed; otherwise the control is disabled
 * and the incomplete-configuration label is shown. UserValidate depends on Load having run first,
 * because the view model stays null until then. The checkbox switches the whole tab control on or
 * off.
 */
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;
using System.Windows.Forms;
using System.Linq;
using IxdeNia.Sys.Utils;

namespace Ox.QuickConnect.UI.Sage100cv6
{
    /// <summary>
    /// Controle dedié à la parametrage des opérations Orders
    /// </summary>
    public partial class Sage100cv6_OrderOperationSettings : OxSharedUserControl
    {
        /// <summary>
        /// Same key for loading in the Load handler and saving in UserValidate, so both must keep
        /// using this one value.
        /// </summary>
        private static readonly string ConnectorName = "172a5cfffc7c4e60a3609020a52fba44";

        /// <summary>
        /// Null until the Load handler deserializes it; UserValidate returns false while it is
        /// null.
        /// </summary>
        private OrderOperationSimpleSettings viewOrderModel;

        public Sage100cv6_OrderOperationSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            SharedSettings ss = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Order, true);
            if (ss.SharedOperationsSettings == null)
            {
                this.OperationsSettings = new SharedOperationsSettings() { AllOperations = true, NumberToExecute = 0, OperationToExecute = true, OperationAllowed = true };
                ss.SharedOperationsSettings = OperationsSettings;
            }
            this.OperationsSettings = ss.SharedOperationsSettings;

            viewOrderModel = JSonToObject.DeserializeAll<OrderOperationSimpleSettings>(ss.GenericSettings);

            // Bindings are only created when allowed; otherwise the combo boxes keep no data
            // source at all.
            if (OperationsSettings.OperationAllowed)
            {
                InitBinding();
                lblIncompletConfig.Visible = false;
            }
            else
            {
                // Unchecking raises CheckedChanged, which disables the tab control;
                // OperationToExecute is cleared so the saved settings do not run the export.
                ckbExportOrderActive.Checked = false;
                OperationsSettings.OperationToExecute = false;
                this.Enabled = false;
                lblIncompletConfig.Visible = true;
            }
        }

        private void InitBinding()
        {
            // Each combo gets its own ToList copy; binding one list to several combos in the same
            // BindingContext would make their selections move together.
            checkComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            paypalComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            creditCardsComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            wireTransferComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();

            // The stored value is applied before binding so it is selected; an empty value leaves
            // the first list item shown.
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.MapPaymentCheck))
            {
                checkComboBox.Text = viewOrderModel.MapPaymentCheck;
            }
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.MapPaymentPaypal))
            {
                paypalComboBox.Text = viewOrderModel.MapPaymentPaypal;
            }
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.MapPaymentCC))
            {
                creditCardsComboBox.Text = viewOrderModel.MapPaymentCC;
            }
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.MapPaymentWireTransfer))
            {
                wireTransferComboBox.Text = viewOrderModel.MapPaymentWireTransfer;
            }

            // OnPropertyChanged writes each selection to the model at once, unlike the later
            // bindings, which use the default update on validation.
            checkComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentCheck", false, DataSourceUpdateMode.OnPropertyChanged));
            paypalComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentPaypal", false, DataSourceUpdateMode.OnPropertyChanged));
            creditCardsComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentCC", false, DataSourceUpdateMode.OnPropertyChanged));
            wireTransferComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentWireTransfer", false, DataSourceUpdateMode.OnPropertyChanged));

            itemTextBox.Text = viewOrderModel.MapGlobalDiscountRate;
            itemTextBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapGlobalDiscountRate"));

            shippingModeComboBox.DataSource = viewOrderModel.ShippingTypeNameList;
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.MapShippingTypeName))
            {
                shippingModeComboBox.Text = viewOrderModel.MapShippingTypeName;
            }
            shippingModeComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapShippingTypeName"));

            // The list is wrapped in a BindingSource whose items expose Key and Value; the user
            // sees Value while the model stores Key through SelectedValue.
            compteGComboBox.DataSource = new BindingSource(viewOrderModel.GeneralAccountList, null);
            compteGComboBox.DisplayMember = "Value";
            compteGComboBox.ValueMember = "Key";
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.MapGeneralAccount))
            {
                compteGComboBox.SelectedValue = viewOrderModel.MapGeneralAccount;
            }
            compteGComboBox.DataBindings.Add(new Binding("SelectedValue", viewOrderModel, "MapGeneralAccount"));

            salesEUComboBox.DataSource = viewOrderModel.CategorySalesList.ToList();
            salesOutsideEUComboBox.DataSource = viewOrderModel.CategorySalesList.ToList();

            if (!STRUtils.IsNullOrEmpty(viewOrderModel.CategorySalesEU))
            {
                salesEUComboBox.Text = viewOrderModel.CategorySalesEU;
            }
            if (!STRUtils.IsNullOrEmpty(viewOrderModel.CategorySalesOutsideEU))
            {
                salesOutsideEUComboBox.Text = viewOrderModel.CategorySalesOutsideEU;
            }
            salesEUComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "CategorySalesEU"));
            salesOutsideEUComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "CategorySalesOutsideEU"));

            // Two-way binding, so the saved OperationToExecute follows the checkbox.
            ckbExportOrderActive.DataBindings.Add(new Binding("Checked", this.OperationsSettings, "OperationToExecute"));
        }

        public override bool UserValidate()
        {
            bool ok = false;
            if (viewOrderModel != null)
            {
                // The save result is returned to the host; a failed save keeps ok false.
                ok = viewOrderModel.SaveSettings(ConnectorName, OperationsSettings);
                
            }
            return ok;
        }

        private void ckbExportOrderActive_CheckedChanged(object sender, EventArgs e)
        {
            // Only the tabs are disabled, so the checkbox stays usable to re-enable them.
            this.orderTabControl.Enabled = this.ckbExportOrderActive.Checked;
        }
    }
}
