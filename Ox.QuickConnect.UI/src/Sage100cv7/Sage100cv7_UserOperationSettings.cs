/*
 * User control for the Customer import step. On Load it reads the connector's stored Customer
 * setting and fills any missing part with defaults: all operations, no count, enabled, choice All.
 * It then binds the checkboxes and counter two-way to the shared operation settings, while the
 * radio buttons write the contact/customer choice into viewUserModel. UserValidate saves both, so
 * Load must have run first.
 */
using System;
using System.Windows.Forms;
using Ox.QuickConnect.UI.Sage100cv6;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.JsonSerializer;

namespace Ox.QuickConnect.UI.Sage100cv7
{
	/// <summary>
    /// Interface to define simple synchronization of Users between Sage100c and Valnetia
	/// </summary>
    public partial class Sage100cv7_UserOperationSettings : OxSharedUserControl
	{
		/// <summary>
		/// Connector key used both to load the setting and, via UserValidate, to save it.
		/// </summary>
		private static readonly string ConnectorName = "8205df41defc4c4f8c8bfec3b610eaa6";
	
		/// <summary>
		/// Stays null until Load runs, in which case UserValidate returns false.
		/// </summary>
		private CustomerOperationSimpleSettings viewUserModel;

        public Sage100cv7_UserOperationSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
			// Loads the same Customer setting type that
			// CustomerOperationSimpleSettings.SaveSettings writes.
			SharedSettings sharedSettings = PluginServicesHost.Instance.LoadSimpleSettings(Sage100cv7_UserOperationSettings.ConnectorName, (int)SettingType.Customer, true);
            if (sharedSettings == null)
            {
				sharedSettings = new SharedSettings { Type = SettingType.Customer };
			}

            if (sharedSettings.SharedOperationsSettings == null)
            {
				OperationsSettings = new SharedOperationsSettings { AllOperations = true, NumberToExecute = 0, OperationToExecute = true };
                sharedSettings.SharedOperationsSettings = OperationsSettings;
			}

            if (sharedSettings.GenericSettings == null)
            {
                CustomerOperationSimpleSettings defaultSettings = new CustomerOperationSimpleSettings() { ContactCustomerChoice = ContactCustomerChoiceEnum.All };
                sharedSettings.GenericSettings = defaultSettings.Serialize<CustomerOperationSimpleSettings>();
			}

            this.OperationsSettings = sharedSettings.SharedOperationsSettings;
            this.viewUserModel = sharedSettings.GenericSettings.DeserializeAll<CustomerOperationSimpleSettings>();                

            // When not allowed, no bindings or radio handlers are attached. Because the designer
            // starts the box ticked, unticking it fires ckbImportCostumerActive_CheckedChanged,
            // which disables the rest of the group.
            if (OperationsSettings.OperationAllowed)
            {
                // All three are cleared first because the designer pre-checks allRadioButton; an
                // unknown enum value leaves none checked.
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
                // Radio handlers are attached only here, so setting Checked above does not write
                // back to viewUserModel.
                InitBinding();
            }
            else
            {
                this.ckbImportCostumerActive.Checked = false;
                return;
            }
        }

        private void InitBinding()
        {
            // let default controls
            this.ckbImportCostumerActive.DataBindings.Add(new Binding("Checked", this.OperationsSettings, "OperationToExecute"));
            // NumberToExecute is bound to the counter, whose range is 0 to 5000.
            this.allUserCheckBox.DataBindings.Add(new Binding("Checked", this.OperationsSettings, "AllOperations"));
            this.userNumericUpDown.DataBindings.Add(new Binding("Value", this.OperationsSettings, "NumberToExecute"));

            //RadioButton
            allRadioButton.CheckedChanged += (sender, e) => { if (allRadioButton.Checked) { viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.All; } };
            // Each handler acts only when its button becomes checked, since the button being
            // unchecked also raises CheckedChanged.
            contactsRadioButton.CheckedChanged += (sender, e) => { if (contactsRadioButton.Checked) { viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.OnlyContact; } };
            customersRadioButton.CheckedChanged += (sender, e) => { if (customersRadioButton.Checked) { viewUserModel.ContactCustomerChoice = ContactCustomerChoiceEnum.OnlyCustomer; } };
        }
      
		/// <summary>
		/// Validate settings from the UI controls
		/// </summary>
		public override bool UserValidate()
        {            
            // Saves the Customer setting together with the bound operation settings.
            return this.viewUserModel != null && this.viewUserModel.SaveSettings(Sage100cv7_UserOperationSettings.ConnectorName, this.OperationsSettings);
        }

        private void allUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The counter is only editable when not importing everything.
            this.userNumericUpDown.Enabled = !this.allUserCheckBox.Checked;
        }

        private void ckbImportCostumerActive_CheckedChanged(object sender, EventArgs e)
        {
            // The active checkbox sits inside the group, so it is skipped to stay clickable.
            foreach (Control control in grpImportCustomer.Controls)
            {
                if (control.Name != ckbImportCostumerActive.Name)
                {
                    control.Enabled = ckbImportCostumerActive.Checked;
                }
            }
            // Re-applies the counter rule, because the loop above re-enabled the counter even when
            // "all" is ticked.
            this.allUserCheckBox_CheckedChanged(this, EventArgs.Empty);
        }
    }
}
