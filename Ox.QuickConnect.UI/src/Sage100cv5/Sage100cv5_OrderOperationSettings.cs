/*
 * Loads this connector's stored settings when the control loads, deserializes their generic JSON
 * part into an order-mapping model, and binds the payment, discount, shipping, account and
 * sales-category controls to that model. If the loaded operation settings say the operation is not
 * allowed, binding is skipped: the export checkbox is unchecked, the whole control is disabled and
 * the incomplete-configuration label is shown. UserValidate saves the model together with
 * OperationsSettings, and the export checkbox turns editing of the mapping tabs on or off.
 */
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;
using System.Linq;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.JsonSerializer;

namespace Ox.QuickConnect.UI.Sage100cv5
{
    public partial class Sage100cv5_OrderOperationSettings : OxSharedUserControl
    {
        /// <summary>
        /// Null until the Load handler runs, which makes UserValidate return false.
        /// </summary>
        private OrderOperationSimpleSettings viewOrderModel;

        //Identifiant de ce connecteur
        static readonly string ConnectorName = "73bf2de9cd844a05a4d962cf2c65587e";

        public Sage100cv5_OrderOperationSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            // Settings are looked up by ConnectorName, the same key that UserValidate saves under.
            SharedSettings generalSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, 4, true);

            // Parametres de traitement
            if (generalSettings.SharedOperationsSettings == null)
            {
                // When no operation settings were stored, these defaults allow and enable every
                // operation; they are attached to generalSettings so that the next assignment
                // reads them back.
                OperationsSettings = new SharedOperationsSettings()
                {
                    AllOperations = true,
                    NumberToExecute = 0,
                    OperationToExecute = true,
                    OperationAllowed = true
                };
                generalSettings.SharedOperationsSettings = OperationsSettings;
            }

            OperationsSettings = generalSettings.SharedOperationsSettings;

            // GenericSettings holds the mapping model as JSON, and its lists become the controls'
            // data sources in InitBinding.
            viewOrderModel = JsonSerializer.JSonToObject.DeserializeAll<OrderOperationSimpleSettings>(generalSettings.GenericSettings);
            // Only an allowed operation gets bindings; otherwise the controls keep their designer
            // state.
            if (OperationsSettings.OperationAllowed)
            {
                InitBinding();
                lblIncompletConfig.Visible = false;
            }
            else
            {
                // Unchecking fires ckbExportOrderActive_CheckedChanged, which disables the tab
                // control before Enabled = false locks the whole control.
                ckbExportOrderActive.Checked = false;
                OperationsSettings.OperationToExecute = false;
                Enabled = false;
                lblIncompletConfig.Visible = true;
            }
        }

        /// <summary>
        /// For each control, the list is set first, then a non-empty stored value is preselected,
        /// and only then is the binding to the model added.
        /// </summary>
        private void InitBinding()
        {
            //intégration des modes de réglement
            checkComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            // Each combo box gets its own ToList copy, because combo boxes sharing one list share
            // its currency manager, and picking in one would move the others.
            paypalComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            creditCardsComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();
            wireTransferComboBox.DataSource = viewOrderModel.PaymentModeList.ToList();

            if (!viewOrderModel.MapPaymentCheck.IsNullOrEmpty())
                checkComboBox.Text = viewOrderModel.MapPaymentCheck;

            if (!viewOrderModel.MapPaymentPaypal.IsNullOrEmpty())
                paypalComboBox.Text = viewOrderModel.MapPaymentPaypal;

            if (!viewOrderModel.MapPaymentCC.IsNullOrEmpty())
                creditCardsComboBox.Text = viewOrderModel.MapPaymentCC;

            if (!viewOrderModel.MapPaymentWireTransfer.IsNullOrEmpty())
                wireTransferComboBox.Text = viewOrderModel.MapPaymentWireTransfer;

            // OnPropertyChanged writes each payment selection to the model as soon as it changes.
            checkComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentCheck", false, DataSourceUpdateMode.OnPropertyChanged));
            paypalComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentPaypal", false, DataSourceUpdateMode.OnPropertyChanged));
            creditCardsComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentCC", false, DataSourceUpdateMode.OnPropertyChanged));
            wireTransferComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapPaymentWireTransfer", false, DataSourceUpdateMode.OnPropertyChanged));

            //mapping global discount order
            itemTextBox.Text = viewOrderModel.MapGlobalDiscountRate;
            // This binding and the ones after it use the default update mode, so the model is
            // updated only when the control validates.
            itemTextBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapGlobalDiscountRate"));

            //mode de livraison
            shippingModeComboBox.DataSource = viewOrderModel.ShippingTypeNameList;
            if (!viewOrderModel.MapShippingTypeName.IsNullOrEmpty())
                shippingModeComboBox.Text = viewOrderModel.MapShippingTypeName;
            shippingModeComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "MapShippingTypeName"));

            // Each entry shows its Value and supplies its Key, so MapGeneralAccount holds the key,
            // not the displayed text.
            compteGComboBox.DataSource = new BindingSource(viewOrderModel.GeneralAccountList, null);
            compteGComboBox.DisplayMember = "Value";
            compteGComboBox.ValueMember = "Key";

            if (!viewOrderModel.MapGeneralAccount.IsNullOrEmpty())
                compteGComboBox.SelectedValue = viewOrderModel.MapGeneralAccount;

            // Bound through SelectedValue rather than Text because the model stores the key.
            compteGComboBox.DataBindings.Add(new Binding("SelectedValue", viewOrderModel, "MapGeneralAccount"));

            //Categories de ventes
            salesEUComboBox.DataSource = viewOrderModel.CategorySalesList.ToList();
            
            salesOutsideEUComboBox.DataSource = viewOrderModel.CategorySalesList.ToList();
           
            if (!viewOrderModel.CategorySalesEU.IsNullOrEmpty())
                salesEUComboBox.Text = viewOrderModel.CategorySalesEU;

            if (!viewOrderModel.CategorySalesOutsideEU.IsNullOrEmpty())
                salesOutsideEUComboBox.Text = viewOrderModel.CategorySalesOutsideEU;

            salesEUComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "CategorySalesEU"));
            salesOutsideEUComboBox.DataBindings.Add(new Binding("Text", viewOrderModel, "CategorySalesOutsideEU"));


            // Toggling the checkbox changes OperationToExecute, which UserValidate passes to
            // SaveSettings.
            ckbExportOrderActive.DataBindings.Add(new Binding("Checked", OperationsSettings, "OperationToExecute"));
        }

        public override bool UserValidate()
        {
            // Without a model from Load nothing is saved; otherwise the result of SaveSettings
            // decides.
            return viewOrderModel != null && viewOrderModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        private void ckbExportOrderActive_CheckedChanged(object sender, EventArgs e)
        {
            // Only the tabs are locked, so the checkbox itself stays usable to re-enable them.
            orderTabControl.Enabled = ckbExportOrderActive.Checked;
        }
    }
}
