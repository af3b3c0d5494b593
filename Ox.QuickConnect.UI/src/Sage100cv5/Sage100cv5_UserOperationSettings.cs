/*
 * A settings panel for importing customers and contacts. On load it reads the stored Customer
 * settings for ConnectorName and fills in defaults for any missing part. If the operation is
 * allowed, it checks the radio button for the stored choice and binds the checkboxes and count box
 * to OperationsSettings. The radio buttons write into viewUserModel through handlers attached in
 * InitBinding, and UserValidate saves viewUserModel and OperationsSettings together.
 */
using Ox.JsonSerializer;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System;
using System.Windows.Forms;

namespace Ox.QuickConnect.UI.Sage100cv5
{
    public partial class Sage100cv5_UserOperationSettings : OxSharedUserControl
    {
        /// <summary>
        /// Key under which this panel's settings are loaded and saved.
        /// </summary>
        private static readonly string ConnectorName = "73bf2de9cd844a05a4d962cf2c65587e";
        //Users Operation settings
        private CustomerOperationSimpleSettings viewUserModel;

        public Sage100cv5_UserOperationSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the panel from the stored Customer settings, substituting defaults for any missing
        /// part so the rest of the method never sees null.
        /// </summary>
        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            var shareSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Customer, true);

            if (shareSettings == null)
            {
                shareSettings = new SharedSettings
                {
                    Type = SettingType.Customer
                };
            }

            //Par defaut on prend des valeurs par defaut.
            if (shareSettings.SharedOperationsSettings == null)
            {
                OperationsSettings = new SharedOperationsSettings
                {
                    AllOperations = true,
                    NumberToExecute = 0,
                    OperationToExecute = true
                };

                shareSettings.SharedOperationsSettings = OperationsSettings;
            }
            if (shareSettings.GenericSettings == null)
            {
                var model = new CustomerOperationSimpleSettings
                {
                    ContactCustomerChoice = ContactCustomerChoiceEnum.All
                };
                // The default model is serialized so the deserialization below runs the same way
                // whether or not settings were stored.
                shareSettings.GenericSettings = JSonToObject.Serialize<CustomerOperationSimpleSettings>(model);
            }
            OperationsSettings = shareSettings.SharedOperationsSettings;
            viewUserModel = JSonToObject.DeserializeAll<CustomerOperationSimpleSettings>(shareSettings.GenericSettings);

            if (OperationsSettings.OperationAllowed)
            {
                // All three are cleared first because the designer starts with allRadioButton
                // checked; a value outside the three cases leaves none checked.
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
                    default:
                        break;
                }
                // Binding comes after the radio buttons are set, so the handlers it attaches do
                // not fire for this initial state.
                InitBinding();
            }
            else
            {
                // Unchecking runs ckbImportCostumerActive_CheckedChanged, which disables the
                // group's other controls; no bindings or radio handlers are set up in this branch.
                ckbImportCostumerActive.Checked = false;
            }
        }

        private void InitBinding()
        {
            ckbImportCostumerActive.DataBindings.Add(new Binding("Checked", OperationsSettings, "OperationToExecute"));
            allUserCheckBox.DataBindings.Add(new Binding("Checked", OperationsSettings, "AllOperations"));
            // The designer limits the count box to values from 0 to 5000.
            userNumericUpDown.DataBindings.Add(new Binding("Value", OperationsSettings, "NumberToExecute"));

            // Each handler acts only when its button becomes checked, because the button being
            // unchecked also raises CheckedChanged and must not overwrite the choice.
            allRadioButton.CheckedChanged += (s, e) =>
            {
                if (allRadioButton.Checked)
                {
                    viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.All;
                }
            };

            contactsRadioButton.CheckedChanged += (s, e) =>
            {
                if (contactsRadioButton.Checked)
                {
                    viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.OnlyContact;
                }
            };

            customersRadioButton.CheckedChanged += (s, e) =>
            {
                if (customersRadioButton.Checked)
                {
                    viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.OnlyCustomer;
                }
            };
        }

        public override bool UserValidate()
        {
            return viewUserModel != null && viewUserModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        private void allUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A count matters only when not all customers are imported.
            this.userNumericUpDown.Enabled = !(this.allUserCheckBox.Checked);
        }

        private void ckbImportCostumerActive_CheckedChanged(object sender, EventArgs e)
        {
            // Every control in the group except the active checkbox itself, found by name, follows
            // that checkbox.
            foreach (Control item in grpImportCustomer.Controls)
            {
                if (item.Name != ckbImportCostumerActive.Name)
                    item.Enabled = ckbImportCostumerActive.Checked;
            }
            // The loop has just re-enabled the count box, so the all-customers rule is applied
            // again. For example, with allUserCheckBox checked, activating the import still leaves
            // userNumericUpDown disabled.
            allUserCheckBox_CheckedChanged(this, EventArgs.Empty);
        }
    }
}
