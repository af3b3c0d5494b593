using System;
using System.Windows.Forms;

namespace Ox.SageMuranoConnector.UI
{
    /// <summary>
    /// SchedulerProcessForm
    /// </summary>
    public partial class SchedulerProcessForm : DordeVel.UI.OxForm
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerProcessForm"/> class.
        /// </summary>
        public SchedulerProcessForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the SchedulerProcessForm control.
        /// </summary>
        private void SchedulerProcessForm_Load(object sender, EventArgs e)
        {
            // Appends the account name to the designer title each time Load runs.
            Text += " <" + Helper.InnerServicesHelper.DataAccount.Name + ">";
        }
    }
}
