/*
 * A settings panel for order export. It loads the stored Order settings for ConnectorName, lists
 * the payment modes from the deserialized model in a drop-down, and ties the export checkbox to
 * OperationsSettings. When the stored settings say the operation is not allowed, it switches the
 * panel off and shows why instead of binding. UserValidate writes the model and OperationsSettings
 * back through the model's SaveSettings.
 */
using Ox.JsonSerializer;
using Ox.QuickConnect.UI.Resources;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;
using System.Resources;
using System.Windows.Forms;

namespace Ox.QuickConnect.UI.EBP
{
    public partial class EBP_OrderOperationSettings : OxSharedUserControl
    {
        /// <summary>
        /// Key under which this panel's settings are loaded and saved.
        /// </summary>
        private static readonly string ConnectorName = "112afa085eaa418eba431a789ac3262c";
        //Orders Operation settings
        private OrdersOperationEBPQuickConnectSettings viewOrderModel;

        public EBP_OrderOperationSettings()
        {
            InitializeComponent();
        }

        private void EBP_TaskSettings_Load(object sender, EventArgs e)
        {
            var shareSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Order, true);

            // The defaults allow the operation, so a first run goes through the bound path below.
            if (shareSettings.SharedOperationsSettings == null)
            {
                OperationsSettings = new SharedOperationsSettings
                {
                    AllOperations = true,
                    NumberToExecute = 0,
                    OperationToExecute = true,
                    OperationAllowed = true
                };

                shareSettings.SharedOperationsSettings = OperationsSettings;
            }
            OperationsSettings = shareSettings.SharedOperationsSettings;
            viewOrderModel = JSonToObject.DeserializeAll<OrdersOperationEBPQuickConnectSettings>(shareSettings.GenericSettings);

            if (OperationsSettings.OperationAllowed)
            {
                InitBinding();
                lblIncompletConfig.Visible = false;
            }
            else
            {
                // Unchecking fires ckbExportOrderActive_CheckedChanged, which disables the payment
                // drop-down; no bindings are made in this branch.
                ckbExportOrderActive.Checked = false;
                OperationsSettings.OperationToExecute = false;
                this.Enabled = false;
                lblIncompletConfig.Text = string.Format(SR.EBPIncompleteConfig, viewOrderModel.ConfigurationMissingMessage);
                lblIncompletConfig.Visible = true;
            }
        }

        private void InitBinding()
        {
            // DataSource is set first, then the members: each item's ID becomes SelectedValue and
            // is written to PaymentModeChoice, while Name is what the user sees.
            cbbPaymentMode.DataSource = viewOrderModel.PaymentModeList;
            cbbPaymentMode.ValueMember = "ID";
            cbbPaymentMode.DisplayMember = "Name";
            cbbPaymentMode.DataBindings.Add(new Binding("SelectedValue", viewOrderModel, "PaymentModeChoice"));

            ckbExportOrderActive.DataBindings.Add(new Binding("Checked", OperationsSettings, "OperationToExecute"));
        }

        public override bool UserValidate()
        {
            return viewOrderModel != null && viewOrderModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        private void ckbExportOrderActive_CheckedChanged(object sender, EventArgs e)
        {
            // A payment mode can be picked only while export is active.
            cbbPaymentMode.Enabled = ckbExportOrderActive.Checked;
        }
    }
}
