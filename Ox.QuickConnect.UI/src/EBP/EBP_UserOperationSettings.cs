using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;
using System.Windows.Forms;

namespace Ox.QuickConnect.UI.EBP
{
    /// <summary>
    /// Paramétres des opérations à réaliser concernant les utilisateurs
    /// </summary>
    public partial class EBP_UserOperationSettings : OxSharedUserControl
    {

        /// <summary>
        /// Modèle de la vue des paramétres des Clients
        /// </summary>
        UsersOperationEBPQuickConnectSettings viewUserModel;

        /// <summary>
        /// Connecteur associé au compte courant
        /// </summary>
        private static readonly string ConnectorName = "112afa085eaa418eba431a789ac3262c";

        /// <summary>
        /// Initialisation
        /// </summary>
        public EBP_UserOperationSettings()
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

            // A null result from the host means nothing is stored yet, so a fresh Customer
            // record is built and the defaults below apply.
            SharedSettings settings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Customer, true);
            if (settings == null)
                settings = new SharedSettings { Type = SettingType.Customer };

            if (settings.SharedOperationsSettings == null)
            {
                // Defaults: import active, all customers, count 0. OperationAllowed is left unset
                // here, unlike the product panel, so a first load without stored operations takes
                // the disabled branch below.
                OperationsSettings = new SharedOperationsSettings { AllOperations = true, NumberToExecute = 0, OperationToExecute = true };
                settings.SharedOperationsSettings = OperationsSettings;
            }

            // Missing generic settings default to importing prospects, so the prospect box starts
            // checked.
            if (settings.GenericSettings == null)
                settings.GenericSettings = "{\"ImportProspect\":\"True\"}";

            // Sauvegarde du genericSettings dans le modèle en cours
            OperationsSettings = settings.SharedOperationsSettings;
            viewUserModel = JSonToObject.DeserializeAll<UsersOperationEBPQuickConnectSettings>(settings.GenericSettings);

            // Bindings are added only when the operation is allowed; otherwise the whole control
            // is disabled and no binding ever pushes values into OperationsSettings.
            if (OperationsSettings.OperationAllowed == true)
            {
                InitBinding();
            }
            else
            {
                ckbImportCostumerActive.Checked = false;
                Enabled = false;
            }
        }

        private void InitBinding()
        {
            // Bindings write the checkbox and counter values straight into OperationsSettings and
            // viewUserModel, which UserValidate later saves as they stand.
            ckbImportCostumerActive.DataBindings.Add(new Binding("Checked", OperationsSettings, "OperationToExecute"));
            allUserCheckBox.DataBindings.Add(new Binding("Checked", OperationsSettings, "AllOperations"));
            // The counter's designer Maximum is 5000, so NumberToExecute can be set from 0 to 5000
            // here.
            userNumericUpDown.DataBindings.Add(new Binding("Value", OperationsSettings, "NumberToExecute"));
            ckbImportProspect.DataBindings.Add(new Binding("Checked", viewUserModel, "ImportProspect"));
        }

        /// <summary>
        /// Enregistrement des paramétres
        /// </summary>
        /// <returns> le résultat de l'enregistrement</returns>
        public override bool UserValidate()
        {
            // Returns false without saving when the model was never deserialized.
            return viewUserModel != null && viewUserModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        /// <summary>
        /// Interdire la saisie du nombre à récupérer s'il s'agit de tous les utilisateurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            userNumericUpDown.Enabled = !allUserCheckBox.Checked;
        }

        /// <summary>
        /// Lors de la coche sur l'import, rendre les options disponibles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbImportCostumerActive_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in grpImportCustomer.Controls)
            {
                // The activation checkbox sits inside the group it controls and is skipped so it
                // stays clickable to re-enable the group.
                if (ctrl.Name != ckbImportCostumerActive.Name)
                    ctrl.Enabled = ckbImportCostumerActive.Checked;
            }
            // Re-applies the "all" rule after re-enabling, so the counter stays disabled while
            // "all" is checked.
            allUserCheckBox_CheckedChanged(this, EventArgs.Empty);
        }
    }
}
