/*
 * Shows a read-only grid of the scheduler task runs recorded for the signed-in account, newest
 * first. The constructor builds and docks the grid. On load at run time the query fills the table,
 * with the current account id bound as its parameter, and the table then becomes the grid's data
 * source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Ox.Sys.OxServices.Data;
using Ox.SageMuranoConnector.Helper;

namespace Ox.SageMuranoConnector.UI.UC
{
    /// <summary>
    /// Lists the scheduled task runs of the signed-in account, newest first.
    /// </summary>
    [ToolboxItem(true)]
    public class TaskSchedulerUserControl : UserControl
    {
        private const string cst_Req = "SELECT TaskName, Libelle, StartDate, EndDate, Succeeded, StatusCode FROM SchedulerTaskHistory WHERE AccountsId = @AccountIDParameter ORDER BY StartDate DESC";

        private readonly DataGridView historyDataGridView = new DataGridView();
        private readonly DataTable historyTable = new DataTable("SchedulerTaskHistory");

        public TaskSchedulerUserControl()
        {
            historyDataGridView.Dock = DockStyle.Fill;
            historyDataGridView.ReadOnly = true;
            historyDataGridView.AllowUserToAddRows = false;
            historyDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(historyDataGridView);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The designer never reads the account identity, so at design time the table stays
            // empty and no query runs.
            if (!DesignMode)
                DataHelper.LoadDataTable(this, cst_Req, historyTable,
                    new KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId));
            // Bound once the table has its columns: bound empty, the grid made none of them.
            historyDataGridView.DataSource = historyTable;
        }
    }
}
