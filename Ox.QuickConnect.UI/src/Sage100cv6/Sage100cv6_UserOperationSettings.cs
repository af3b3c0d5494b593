/*
 * User control that edits one connector's customer import settings. These cover whether the import
 * runs, whether to take all customers or a count (up to 5000), and whether to import customers,
 * contacts or both. On Load it reads the stored record from the plugin host, fills in defaults for
 * anything missing, keeps the shared part in the inherited OperationsSettings and deserializes the
 * JSON part into viewUserModel. Checkboxes and the count are bound to OperationsSettings, and
 * radio handlers update viewUserModel, so UserValidate saves both as edited.
 */
using System;
using System.Windows.Forms;
using Ox.JsonSerializer;
using Ox.QuickConnect.UI.Sage100cv5;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity.OxPrincipal;

namespace Ox.QuickConnect.UI.Sage100cv6
{
    ///<summary>
    /// This class contains all UI components to configure the customer import operation
    ///</summary>
    // ReSharper disable once InconsistentNaming
    public partial class Sage100cv6_UserOperationSettings : OxSharedUserControl
    {
        /// <summary>
        /// Stays null until Load runs; UserValidate treats null as a failed validation.
        /// </summary>
        private CustomerOperationSimpleSettings viewUserModel;
        private static readonly string ConnectorName = "172a5cfffc7c4e60a3609020a52fba44";

        public Sage100cv6_UserOperationSettings()
        {
            InitializeComponent();
        }

        void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            SharedSettings itemSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Customer, true);
            
            // Each missing piece is defaulted on its own, so a record lacking only one part keeps
            // the other.
            if (itemSettings == null)
                itemSettings = new SharedSettings() { Type = SettingType.Customer };
            
            if (itemSettings.SharedOperationsSettings == null)
            {
                // Defaults: import active, all customers, count 0.
                OperationsSettings = new SharedOperationsSettings { AllOperations = true, NumberToExecute = 0, OperationToExecute = true };
                itemSettings.SharedOperationsSettings = OperationsSettings;
            }
            if (itemSettings.GenericSettings == null)
            {
                // The default choice is serialized so that stored and default data both go through
                // the same deserialize step below.
                var userSettings = new CustomerOperationSimpleSettings() {ContactCustomerChoice = ContactCustomerChoiceEnum.All };
                itemSettings.GenericSettings = JSonToObject.Serialize(userSettings);
            }

            OperationsSettings = itemSettings.SharedOperationsSettings;
            viewUserModel = JSonToObject.DeserializeAll<CustomerOperationSimpleSettings>(itemSettings.GenericSettings);

            // Read attributes value from configs
            if (OperationsSettings.OperationAllowed )
            {
                // All three buttons are cleared first, overriding the designer's default of All.
                // If the stored choice matches no case, no button stays checked.
                contactsRadioButton.Checked = customersRadioButton.Checked = allRadioButton.Checked = false;
                switch (viewUserModel.ContactCustomerChoice)
                {
                    case ContactCustomerChoiceEnum.All:
                        allRadioButton.Checked = true;
                        break;
                    case ContactCustomerChoiceEnum.OnlyContact:
                        contactsRadioButton.Checked = true;
                        break;
                    case ContactCustomerChoiceEnum.OnlyCustomer:
                        customersRadioButton.Checked = true;
                        break;
                }
                // init Bindings
                InitBinding();
            }
            else
            {
                // No bindings are made here. The designer starts this box checked, so unchecking
                // it raises CheckedChanged, which disables the rest of the group.
                ckbImportCostumerActive.Checked = false;
            }
        }


        /// <summary>
        /// Called from Load after the radio buttons are set, so those first assignments don't pass
        /// through the handlers below. Each handler writes only when its own button becomes
        /// checked, ignoring the uncheck event of the button losing the choice.
        /// </summary>
        private void InitBinding()
        {
            // display task setting values

            ckbImportCostumerActive.DataBindings.Add(new Binding("Checked", OperationsSettings , "OperationToExecute"));
            allUserCheckBox.DataBindings.Add(new Binding("Checked", OperationsSettings, "AllOperations"));
            userNumericUpDown.DataBindings.Add(new Binding("Value", OperationsSettings , "NumberToExecute"));
            allRadioButton.CheckedChanged += delegate
                {
                    if (allRadioButton.Checked )
                        viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.All;
                };
            
            contactsRadioButton.CheckedChanged += delegate
                {
                    if (contactsRadioButton.Checked )
                        viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.OnlyContact;
                };
            customersRadioButton.CheckedChanged += delegate
                {
                    if (customersRadioButton.Checked)
                        viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.OnlyCustomer;
                };
        }

        /// <summary>
        /// Saves under this control's ConnectorName. Returns false if Load never built
        /// viewUserModel or if the host reports an error.
        /// </summary>
        public override bool UserValidate()
        {
           
            // save data and validate current usercontrol
            return (viewUserModel != null && viewUserModel.SaveSettings(ConnectorName , OperationsSettings));
        }

        private void allUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A count applies only when not importing all customers, so the box is disabled while
            // that option is checked.
            userNumericUpDown.Enabled = !allUserCheckBox.Checked;
        }

        private void ckbImportCostumerActive_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control c  in grpImportCustomer.Controls)
            {
                if (c.Name != ckbImportCostumerActive.Name)
                {
                    c.Enabled = ckbImportCostumerActive.Checked;
                }
            }
            // The loop above re-enables the count box along with everything else. Re-running this
            // handler disables it again when all customers are selected.
            allUserCheckBox_CheckedChanged(this , EventArgs.Empty );
        }
    }
}
