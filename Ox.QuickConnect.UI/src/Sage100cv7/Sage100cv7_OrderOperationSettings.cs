/*
 * Loads the order-export settings stored for one connector ID and shows them in a panel of tabs.
 * On Load it fetches the shared settings and creates default operation settings when none are
 * stored. It then deserializes the generic settings into a view model. If the operation is
 * allowed, InitBinding fills each combo box from the model's lists, applies stored choices and
 * binds the controls back to the model. Otherwise the control is disabled and the
 * incomplete-configuration label is shown. UserValidate saves the model and operation settings
 * under the same connector ID.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using DordeVel.UI.CommonControls;
using IxdeNia.Sys.Utils;

namespace Ox.QuickConnect.UI.Sage100cv7
{
    public partial class Sage100cv7_OrderOperationSettings : OxSharedUserControl
    {
        /// <summary>
        /// Stays null until the Load handler assigns it, and UserValidate returns false while it is
        /// null.
        /// </summary>
        OrderOperationSimpleSettings viewOrderModel;

        public Sage100cv7_OrderOperationSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            SharedSettings sharedSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (Int32)SettingType.Order, true);
            if (sharedSettings.SharedOperationsSettings == null)
            { 
                this.OperationsSettings = new SharedOperationsSettings
                {
                    AllOperations = true,
                    NumberToExecute = 0,
                    OperationToExecute = true,
                    OperationAllowed = true
                };
                // Attaching the defaults to sharedSettings means the line below reads them back
                // the same way as stored settings.
                sharedSettings.SharedOperationsSettings = this.OperationsSettings;
            }
            this.OperationsSettings = sharedSettings.SharedOperationsSettings;
            this.viewOrderModel = sharedSettings.GenericSettings.DeserializeAll<OrderOperationSimpleSettings>();
            if (this.OperationsSettings.OperationAllowed)
            {
                InitBinding();
                lblIncompletConfig.Visible = false;
            }
            else
            {
                // InitBinding is skipped here, so nothing is bound. Unchecking the box also raises
                // CheckedChanged, which disables the tabs, and clearing OperationToExecute keeps
                // the disallowed operation from running.
                ckbExportOrderActive.Checked = false;
                this.OperationsSettings.OperationToExecute = false;
                this.Enabled = false;
                lblIncompletConfig.Visible = true;
            }
        }

        private void InitBinding()
        {
            // Each combo gets its own ToList copy. If all four used one list, WinForms would give
            // them one shared currency manager, and picking an item in one combo would move the
            // others too.
            checkComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            paypalComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            creditCardsComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            wireTransferComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();

            // Only non-empty stored values are applied, so an empty mapping keeps whatever item
            // the data source selected.
            if(!viewOrderModel.MapPaymentCheck.IsNullOrEmpty())
            {
                checkComboBox.Text = viewOrderModel.MapPaymentCheck;
            }
            if (!viewOrderModel.MapPaymentPaypal.IsNullOrEmpty())
            {
                paypalComboBox.Text = viewOrderModel.MapPaymentPaypal;
            }
            if (!viewOrderModel.MapPaymentCC.IsNullOrEmpty())
            {
                creditCardsComboBox.Text = viewOrderModel.MapPaymentCC;
            }
            if (!viewOrderModel.MapPaymentWireTransfer.IsNullOrEmpty())
            {
                wireTransferComboBox.Text = viewOrderModel.MapPaymentWireTransfer;
            }

            // OnPropertyChanged writes each selection to the model as soon as Text changes, not
            // only when the control validates.
            checkComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentCheck", false, DataSourceUpdateMode.OnPropertyChanged));
            paypalComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentPaypal", false, DataSourceUpdateMode.OnPropertyChanged));
            creditCardsComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentCC", false, DataSourceUpdateMode.OnPropertyChanged));
            wireTransferComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentWireTransfer", false, DataSourceUpdateMode.OnPropertyChanged));

            itemTextBox.Text = viewOrderModel.MapGlobalDiscountRate;
            // This binding uses the default update mode, so the model only gets the typed code
            // when the text box validates.
            this.itemTextBox.DataBindings.Add(new Binding("Text", this.viewOrderModel, "MapGlobalDiscountRate"));

            shippingModeComboBox.DataSource = this.viewOrderModel.ShippingTypeNameList;
            if (!viewOrderModel.MapShippingTypeName.IsNullOrEmpty())
            {
                shippingModeComboBox.Text = viewOrderModel.MapShippingTypeName;
            }
            this.shippingModeComboBox.DataBindings.Add(new Binding("Text", this.viewOrderModel, "MapShippingTypeName"));

            // Items are shown by Value and stored by Key, so the account mapping is bound through
            // SelectedValue rather than Text.
            compteGComboBox.DataSource = new BindingSource(viewOrderModel.GeneralAccountList, null);
            compteGComboBox.DisplayMember = "Value";
            compteGComboBox.ValueMember = "Key";

            if (!viewOrderModel.MapGeneralAccount.IsNullOrEmpty())
            {
                this.compteGComboBox.SelectedValue = viewOrderModel.MapGeneralAccount;
            }
            this.compteGComboBox.DataBindings.Add(new Binding("SelectedValue", this.viewOrderModel, "MapGeneralAccount"));

            // Catégories des ventes --------------------------------------------------
            salesEUComboBox.DataSource = viewOrderModel.CategorySalesList.ToList();
            salesOutsideEUComboBox.DataSource = viewOrderModel.CategorySalesList.ToList();

            if (!viewOrderModel.CategorySalesEU.IsNullOrEmpty())
            {
                salesEUComboBox.Text = viewOrderModel.CategorySalesEU;
            }
            if (!viewOrderModel.CategorySalesOutsideEU.IsNullOrEmpty())
            {
                salesOutsideEUComboBox.Text = viewOrderModel.CategorySalesOutsideEU;
            }

            // The sales-category bindings use the default update mode, unlike the payment combos
            // above.
            salesEUComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "CategorySalesEU"));
            salesOutsideEUComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "CategorySalesOutsideEU"));

            // Ties the enable checkbox to the saved OperationToExecute flag, and CheckedChanged
            // keeps the tabs in step with it.
            ckbExportOrderActive.DataBindings.Add(new Binding("Checked", this.OperationsSettings, "OperationToExecute"));
        }

        public override bool UserValidate()
        {
            // The short-circuit keeps SaveSettings from running on a null model, and the result of
            // SaveSettings decides whether validation passes.
            return viewOrderModel != null && viewOrderModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        private void ckbExportOrderActive_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the tab control disables every mapping control inside it at once.
            orderTabControl.Enabled = ckbExportOrderActive.Checked;
        }

        /// <summary>
        /// The same identifier is used for loading and saving, so both calls address one stored
        /// settings entry.
        /// </summary>
        private static readonly String ConnectorName = "8205df41defc4c4f8c8bfec3b610eaa6";
    }
}
