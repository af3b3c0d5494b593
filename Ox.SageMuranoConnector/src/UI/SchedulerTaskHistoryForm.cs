using System;
using System.Windows.Forms;
using Ox.SageMuranoConnector.Helper;

namespace Ox.SageMuranoConnector.UI
{
    /// <summary>
    /// SchedulerTaskHistoryForm
    /// </summary>
    public partial class SchedulerTaskHistoryForm : DordeVel.UI.OxForm
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchedulerTaskHistoryForm"/> class.
        /// </summary>
        public SchedulerTaskHistoryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the HistoriesTasksForm control.
        /// </summary>
        private void HistoriesTasksForm_Load(object sender, EventArgs e)
        {  
            // Appends the account name in angle brackets to the title on Load, in the same style
            // as the scheduler process window.
            Text += " <" + InnerServicesHelper.ValnetiaAccountName() + ">";
        }
    }
}
