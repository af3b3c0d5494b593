/*
 * A panel for picking product, user and order operations. For products and users, a "Tous" box or
 * a count up to 5000 says how many items to run, and these inputs are enabled only as the
 * checkboxes allow.
 */
using System;

namespace Ox.QuickConnect.UI
{
    public partial class QuickConnectOperations : OxSharedUserControl
    {
        public QuickConnectOperations()
        {
            InitializeComponent();
        }

        private void QuickConnectOperations_Load(object sender, EventArgs e)
        {
        }

        private void productsOperationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Chained assignment: the count field and the "Tous" box both take the enabled state
            // of the operation checkbox.
            productNumberToExecuteComboBoxUpDown.Enabled = AllProductCheckBox.Enabled = productsOperationsCheckBox.Checked;
        }

        private void usersOperationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            userNumberToExecuteComboBoxUpDown.Enabled = AllUserCheckBox.Enabled = usersOperationsCheckBox.Checked;
        }

        private void AllProductCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // "Tous" replaces the count, so the count field is disabled while it is checked.
            productNumberToExecuteComboBoxUpDown.Enabled = !AllProductCheckBox.Checked;
        }

        private void AllUserCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            userNumberToExecuteComboBoxUpDown.Enabled = !AllUserCheckBox.Checked;
        }
    }
}
