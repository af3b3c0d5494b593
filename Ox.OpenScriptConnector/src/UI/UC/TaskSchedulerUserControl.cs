/*
 * A read-only grid shows one account's scheduled-task history, loaded once when the control loads.
 * It selects every history entry available to the signed-in identity and keeps only those of the
 * chosen account. It then sorts them and binds the resulting list to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ox.OpenScript.Helper;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using Ox.WinCRUDServices.Services;

namespace Ox.OpenScript.UI.UC
{
    /// <summary>
    /// Lists the run history of the scheduled tasks of one account, newest first.
    /// </summary>
    public class TaskSchedulerUserControl : UserControl
    {
        /// <summary>
        /// Columns are not generated, so only the five added in the constructor appear.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        /// <summary>
        /// The account whose history is shown; the signed-in account when not set.
        /// </summary>
        public int? AccountsId { get; set; }

        public TaskSchedulerUserControl()
        {
            // Each name serves as header, column name and bound property, so it must match a
            // property of the history objects.
            foreach (string member in new[] { "Libelle", "StartDate", "EndDate", "Succeeded", "Report" })
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = member, HeaderText = member, Name = member });
            Controls.Add(grid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer so that no service is called there.
            if (DesignMode)
                return;
            // Read only at load; setting AccountsId afterwards does not reload the grid.
            int accountsId = AccountsId ?? InnerServicesHelper.Identity.AccountId;
            List<IOxSchedulerTaskHistory> histories = new List<IOxSchedulerTaskHistory>();
            // Every entry must be a SchedulerTaskHistory, or the cast throws.
            foreach (IOxSchedulerTaskHistory history in new SchedulerTaskHistoryCRUDService().Select(InnerServicesHelper.Identity))
                if (((SchedulerTaskHistory)history).AccountsId == accountsId)
                    histories.Add(history);
            // Comparing b to a sorts descending: an entry started at 10:00 comes before one
            // started at 09:00.
            histories.Sort((a, b) => b.StartDate.CompareTo(a.StartDate));
            grid.DataSource = histories;
        }
    }
}
