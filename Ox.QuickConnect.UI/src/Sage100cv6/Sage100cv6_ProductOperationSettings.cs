/*
 * Loads the stored product import settings for one connector key, shows them through data bindings
 * and saves them back when the user validates. The load handler gets a SharedSettings record (or
 * builds an empty one), fills in default operation settings if none are stored, and deserializes
 * the product view model from the generic settings; only then are the bindings made, so
 * InitBinding needs both objects. If the stored settings do not allow the operation, the whole
 * control is disabled and nothing is bound.
 */
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Windows.Forms;
using Ox.QuickConnect.UI.Resources;
using Ox.JsonSerializer;
using DordeVel.UI.CommonControls;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.QuickConnect.UI.Sage100cv6
{
    /// <summary>
    /// Provides some settings for product Synchro
    /// </summary>
    public partial class Sage100cv6_ProductOperationSettings : OxSharedUserControl
    {
        #region Fields
        /// <summary>
        /// Deserialized from the stored generic settings on load and null until then, which is why
        /// UserValidate checks it.
        /// </summary>
        private ProductOperationSimpleSettings viewProductModel;
        private static readonly string ConnectorName = "172a5cfffc7c4e60a3609020a52fba44";

        #endregion Fields
        public Sage100cv6_ProductOperationSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            // When nothing is stored for this connector, start from an empty Product settings
            // object so the rest of the load can run.
            SharedSettings settings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Product, true) ?? new SharedSettings() { Type = SettingType.Product };

            // With no stored operation settings, the defaults ask for all products with an upper
            // count of 1001, which is above the 1000 threshold used below.
            if (settings.SharedOperationsSettings == null)
            {
                this.OperationsSettings = new SharedOperationsSettings()
                {
                    AllOperations = true,
                    NumberToExecute = 0,
                    NumberMaxToExecute = 1001,
                    OperationToExecute = true,
                    OperationAllowed = true
                };
                settings.SharedOperationsSettings = OperationsSettings;
            }
            OperationsSettings = settings.SharedOperationsSettings;

            viewProductModel = JSonToObject.DeserializeAll<ProductOperationSimpleSettings>(settings.GenericSettings);

            if (OperationsSettings.OperationAllowed)
            {
                InitBinding();
                //Category comercial linked with the Tax rate
                categoryPriceComboBox.SelectedValue = viewProductModel.PriceCategory;
                taxCategoryComboBox.SelectedIndex = viewProductModel.taxCategoryIndex;

                // When the stored upper count is 1000 or more, the all-products flag is cleared
                // after binding, so with the defaults (1001) it ends up false.
                if (OperationsSettings.AllOperations && OperationsSettings != null && OperationsSettings.NumberMaxToExecute >= 1000)
                {
                    OperationsSettings.AllOperations = false;
                }
            }
            else {
                this.Enabled = false;
            }
        }

        private void InitBinding()
        {
            // Price categories are shown and selected by their Key, so SelectedValue is the
            // displayed text; tax categories are matched by position instead.
            categoryPriceComboBox.DataSource = new System.Windows.Forms.BindingSource(viewProductModel.PricesCategoryList, null);
            categoryPriceComboBox.ValueMember = "Key";
            categoryPriceComboBox.DisplayMember = "Key";
            taxCategoryComboBox.DataSource = viewProductModel.taxCategoryList;


            categoryPriceComboBox.DataBindings.Add(new Binding("SelectedValue", viewProductModel, "PriceCategory"));
            taxCategoryComboBox.DataBindings.Add(new Binding("SelectedIndex", viewProductModel, "taxCategoryIndex"));


            allProductCheckBox.DataBindings.Add(new Binding("Checked", OperationsSettings, "AllOperations"));
            productNumericUpDown.DataBindings.Add(new Binding("Value", OperationsSettings, "NumberToExecute"));

        }

        public override bool UserValidate()
        {
            return viewProductModel != null && viewProductModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        /// <summary>
        /// Also runs when a binding sets Checked, since the handler is wired in
        /// InitializeComponent; with NumberMaxToExecute at 1001 the warning appears each time the
        /// box becomes checked, and the count field is usable only while it is unchecked.
        /// </summary>
        private void allProductCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (allProductCheckBox.Checked && OperationsSettings != null && OperationsSettings.NumberMaxToExecute >= 1000)
            {
                MessageBox.Show(this, SR.SageManyProducts, SR.SageManyProductsInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            productNumericUpDown.Enabled = !allProductCheckBox.Checked;
        }




    }



}
