/*
 * Shows the stored accounts in a read-only grid and lets the user pick one by double-click or
 * delete one. Load fills accountsDataSet.Accounts with cst_Req and rebinds the grid. Picking and
 * deleting both run SetCurrentSelectedToken, which copies the selected row's ID, Token and
 * Password into InnerServicesHelper.DataAccount, validates the token and, on success, saves the
 * account ID to the application settings. Load and the delete handlers cast ParentForm to
 * AccountListForm, so the control must be hosted on one, and its CanDelete decides whether
 * deletion is offered.
 */
#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using DordeVel;
using DordeVel.Helpers;
using DordeVel.UI;

#endregion

namespace Ox.DataPlug.Application.UserControls
{
    public partial class AccountUserControl : OxUserControl
    {
        /// <summary>
        /// Used by both Load and RefreshAccounList, so the grid always shows every row of the
        /// Accounts table.
        /// </summary>
        private const string cst_Req = "SELECT * FROM Accounts";

        /// <summary>
        /// Set to true only after a deletion whose reset wizard was not cancelled; nothing in this
        /// control reads it back.
        /// </summary>
        private bool exitApp;

        public bool ExitApp
        {
            get { return exitApp; }
            set { exitApp = value; }
        }

        public AccountUserControl()
        {
            InitializeComponent();
        }

        private void AccountUserControl_Load(object sender, EventArgs e)
        {
            // Skips the database load when the control is hosted in the designer.
            if (!DesignMode)
            {
                DataHelper.LoadDataTable(this, cst_Req, accountsDataSet.Accounts);
                // The grid's source is set before its binding source gets the table: set again,
                // the grid binds its columns to the table's and shows the rows' values.
                AccountDataGridView.DataSource = null;
                AccountDataGridView.DataSource = accountsBindingSource1;
            }
            
            // Hides both the menu item and the context strip; the assigned value is CanDelete,
            // which is false in this branch.
            if (((AccountListForm) ParentForm).CanDelete == false)
            {
                deleteSiteToolStripMenuItem.Visible =
                    accountContextMenuStrip.Visible = ((AccountListForm) ParentForm).CanDelete;
            }
        }

        private void AccountDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The parent closes with OK only after the account is validated; before application
            // init, the connector configuration check must also pass.
            if (SetCurrentSelectedToken() == true)
            {
                if (OxApplication.CurrentApplication.ContextApplication.InitDone == false)
                {
                    if (InnerServicesHelperQuickConnect.CheckConnectorConfigurationToLoad((AccountListForm)ParentForm).IsOk)
                    {
                        ParentForm.Close();
                        ParentForm.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    ParentForm.Close();
                    ParentForm.DialogResult = DialogResult.OK;
                }

            }
        }

        #region UI

        [Browsable(false)]
        public bool IsEmpty
        {
            // True when CollectionUtils.IsElementListe finds no selected rows, which makes
            // SetCurrentSelectedToken return false at once.
            get { return CollectionUtils.IsElementListe(AccountDataGridView.SelectedRows) == false; }
        }

        public bool SetCurrentSelectedToken()
        {
            if (IsEmpty == true) return false;

            // MultiSelect is off, so the first selected row is the only one; its cells are matched
            // to fields by the column's DataPropertyName, not by position.
            foreach (DataGridViewCell accountCell in AccountDataGridView.SelectedRows[0].Cells)
            {
                if (STRUtils.IdemTEXT(accountCell.OwningColumn.DataPropertyName, "ID") == true)
                {
                    // The cast requires the cell to hold a boxed int. The mode and default
                    // connector are looked up again from the database with this ID.
                    InnerServicesHelper.DataAccount.Id = (int) accountCell.Value;
                    InnerServicesHelper.DataAccount.DataPlugMode =
                        InnerServicesHelperQuickConnect.DataPlugModeFromDataBaseByAccountId(InnerServicesHelper.DataAccount.Id);
                    InnerServicesHelper.DataAccount.DefaultInstalledConnector =
                        InnerServicesHelperQuickConnect.DefaultConnectorFromDataBaseByAccountId(InnerServicesHelper.DataAccount.Id);
                }
                else
                    if (STRUtils.IdemTEXT(accountCell.OwningColumn.DataPropertyName, "Token") == true)
                    {
                        InnerServicesHelper.DataAccount.Token = (string) accountCell.Value;
                    }
                    else
                        if (
                            STRUtils.IdemTEXT(accountCell.OwningColumn.DataPropertyName, "Password") ==
                            true)
                        {
                            InnerServicesHelper.DataAccount.Password = accountCell.Value.ToString();
                        }
            }

            var serviceStatus = InnerServicesHelper.TokenIsValid(ParentForm, false);

            // Status 600 fails silently, with no message box.
            if (serviceStatus.StatusCode == 600) return false;

            // Status 503 returns true only if the welcome form returns OK; otherwise the code
            // falls through to the error checks below.
            if (serviceStatus.StatusCode == 503)
            {
                if (InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.NoSolution, false,
                                                                    (AccountListForm) ParentForm) == DialogResult.OK)
                    return true;
            }

            // Only one message is shown, in order of precedence: 505 (process locked, with the
            // account ID), then subcode 1004, then any non-blank ErrorDetails. Every error path
            // returns false.
            if (serviceStatus.IsError == true)
            {
                if (serviceStatus.StatusCode == 505)
                {
                    WFMessageBoxUtils.ShowTopMost(
                        STRUtils.Format(SR.ProcessLocked,
                                        InnerServicesHelper.DataAccount.Id),
                        OxForm.TitleApplication, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    if (serviceStatus.StatusSubCode == 1004)
                {
                    WFMessageBoxUtils.ShowTopMost(SR.SiteAlreadyUsedByDataPlug,
                                                  OxForm.TitleApplication, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                        if (STRUtils.IsNullOrEmptyOrWhiteSpace(serviceStatus.ErrorDetails) == false)
                            WFMessageBoxUtils.ShowTopMost(serviceStatus.ErrorDetails,
                                                          OxForm.TitleApplication, MessageBoxButtons.OK,
                                                          MessageBoxIcon.Error);

                return false;
            }

            // Reached only when the status is not an error, so the last validated account is the
            // one remembered.
            Ox.DataPlug.Application.Properties.Settings.Default.AccountID = InnerServicesHelper.DataAccount.Id;
            Ox.DataPlug.Application.Properties.Settings.Default.Save();
            return true;
        }

        #endregion

        private void deleteSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Delete key goes to the focused control; with the grid focused, this raises
            // UserDeletingRow, so a menu deletion passes the same checks as the keyboard.
            if (((AccountListForm)ParentForm).CanDelete)
                SendKeys.Send("{DEL}"); 
        }

        /// <summary>
        /// The row removal is cancelled when CanDelete is false, when validation fails, when the
        /// user answers No (the default button), or when the wizard is cancelled. Otherwise the
        /// grid removes the row and the table is reloaded.
        /// </summary>
        private void AccountDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (((AccountListForm)ParentForm).CanDelete == false)
            {
                e.Cancel = true;
                return;
            }
            if (SetCurrentSelectedToken() == true)
            {
                if (WFMessageBoxUtils.ShowTopMost(
                    STRUtils.Format(SR.ConfirmDeleteSite, InnerServicesHelper.AccountName),
                    OxForm.TitleApplication, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                    DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    using (ResetDataBaseWizard resetDataWizard = new ResetDataBaseWizard(true, false))
                    {
                        if (resetDataWizard.ShowDialog() == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            ExitApp = true;

                            RefreshAccounList();
                        }
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        public void RefreshAccounList()
        {
            // The grid follows the reloaded table through accountsBindingSource1.
            DataHelper.LoadDataTable(this, cst_Req, accountsDataSet.Accounts);
        }

        public void SelectAccount(int accountID)
        {
            // An ID of 0 or an empty grid selects nothing. Every row is scanned without stopping
            // at a match, so a later row with the same ID would win.
            if (accountID != 0 && AccountDataGridView.RowCount > 0)
                foreach (DataGridViewRow accountrow in AccountDataGridView.Rows)
                {
                    foreach (DataGridViewCell accountCell in accountrow.Cells)
                    {
                        if (STRUtils.IdemTEXT(accountCell.OwningColumn.DataPropertyName, "ID") == true)
                        {
                            // Cells[1] is the Name column, the second one added. For example, ID 7
                            // in the third row sets CurrentCell to Rows[2].Cells[1], which moves
                            // the full-row selection there.
                            if ((int)accountCell.Value == accountID)
                                AccountDataGridView.CurrentCell = AccountDataGridView.Rows[accountCell.RowIndex].Cells[1];
                        }
                    }
                }
        }
    }
}
