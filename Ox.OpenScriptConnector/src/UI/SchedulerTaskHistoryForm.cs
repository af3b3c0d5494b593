using System;
using System.Windows.Forms;
using Ox.OpenScript.Helper;

namespace Ox.OpenScript.UI
{
    public partial class SchedulerTaskHistoryForm : DordeVel.UI.OxForm
    {
		#region Construct

		public SchedulerTaskHistoryForm()
		{
			InitializeComponent();
		}

        private void HistoriesTasksForm_Load(object sender, EventArgs e)
        {
            // Appends the account name in angle brackets to the designer title each time the form
            // loads.
            Text = Text + " <" + InnerServicesHelper.ValnetiaAccountName() + ">";
        }
		#endregion

		/// <summary>
		/// Shows the history of the given account instead of the signed-in one.
		/// </summary>
		public void SetAccountsId(int accountsId)
		{
			taskSchedulerUserControl1.AccountsId = accountsId;
		}
    }
}
