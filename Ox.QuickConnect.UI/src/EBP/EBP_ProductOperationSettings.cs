using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;
using System.Windows.Forms;

namespace Ox.QuickConnect.UI.EBP
{
    /// <summary>
    /// Paramétres des opérations à réaliser concernant les articles
    /// </summary>
    public partial class EBP_ProductOperationSettings : OxSharedUserControl
    {

        /// <summary>
        /// Modèle de la vue des paramétres des Articles
        /// </summary>
        ProductsOperationEBPQuickConnectSettings viewProductModel;

        /// <summary>
        /// Connecteur associé au compte courant
        /// </summary>
        private static readonly string ConnectorName = "112afa085eaa418eba431a789ac3262c";

        /// <summary>
        /// Initialisation
        /// </summary>
        public EBP_ProductOperationSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paramétres des opérations au chargement du controle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EBP_TaskSettings_Load(object sender, EventArgs e)
        {
            // Same load sequence as the customer panel, but for the Product setting type.
            SharedSettings settings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Product, true);
            if (settings == null)
                settings = new SharedSettings { Type = SettingType.Product };

            if (settings.SharedOperationsSettings == null)
            {
                // Unlike the customer panel, the default here sets OperationAllowed to true, so a
                // first load with no stored operations shows an editable panel.
                OperationsSettings = new SharedOperationsSettings { AllOperations = true, NumberToExecute = 0, OperationToExecute = true, OperationAllowed = true };
                settings.SharedOperationsSettings = OperationsSettings;
            }

            // Sauvegarde du genericSettings dans le modèle en cours
            OperationsSettings = settings.SharedOperationsSettings;
            // GenericSettings gets no default here; with no stored value the model depends on what
            // DeserializeAll returns for null.
            viewProductModel = JSonToObject.DeserializeAll<ProductsOperationEBPQuickConnectSettings>(settings.GenericSettings);


            // The category choice is only read into the radio buttons when the operation is
            // allowed; a disabled panel keeps the designer state.
            if (OperationsSettings.OperationAllowed)
            {
                // Only the exact value "Family" selects Famille / Sous Famille; any other value,
                // including null, selects the group fields.
                if (viewProductModel.SelectedTreeCategory == "Family")
                {
                    rdbFamilyCategory.Checked = true;
                    rdbGroupCategory.Checked = false;
                }
                else
                {
                    rdbFamilyCategory.Checked = false;
                    rdbGroupCategory.Checked = true;
                }
                // The radio buttons are not bound; their state is copied back to
                // SelectedTreeCategory only in UserValidate.
                InitBinding();
            }
            else
            {
                ckbImportProductActive.Checked = false;
                Enabled = false;
            }
        }

        private void InitBinding()
        {
            ckbImportProductActive.DataBindings.Add(new Binding("Checked", OperationsSettings, "OperationToExecute"));
            allProductCheckBox.DataBindings.Add(new Binding("Checked", OperationsSettings, "AllOperations"));
            productNumericUpDown.DataBindings.Add(new Binding("Value", OperationsSettings, "NumberToExecute"));
        }

        /// <summary>
        /// Enregistrement des paramétres
        /// </summary>
        /// <returns> le résultat de l'enregistrement</returns>
        public override bool UserValidate()
        {

            if (viewProductModel != null)
            {
                // Writes the radio choice into the model before saving, using the same two strings
                // the load step reads.
                if (rdbFamilyCategory.Checked)
                    viewProductModel.SelectedTreeCategory = "Family";
                else
                    viewProductModel.SelectedTreeCategory = "Group";

                if (viewProductModel != null)
                {
                    return viewProductModel.SaveSettings(ConnectorName, OperationsSettings);
                }
            }
            // Reached only when the model is null, so nothing is saved.
            return false;


        }

        /// <summary>
        /// Interdire la saisie du nombre à récupérer s'il s'agit de tous les articles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allProductCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            productNumericUpDown.Enabled = !allProductCheckBox.Checked;
        }

        /// <summary>
        /// Lors de la coche sur l'import, rendre les options disponibles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbImportProductActive_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in grbImportProduct.Controls)
            {
                // The activation checkbox is in the group it toggles and is skipped so it can turn
                // the group back on.
                if (ctrl.Name != ckbImportProductActive.Name)
                    ctrl.Enabled = ckbImportProductActive.Checked;
            }
            // Re-applies the "all" rule so the counter stays disabled when "all" is checked after
            // reactivation.
            allProductCheckBox_CheckedChanged(this, EventArgs.Empty);
        }
    }
}
