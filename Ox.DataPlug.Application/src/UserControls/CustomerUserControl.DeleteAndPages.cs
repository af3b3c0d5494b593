/*
 * Deletes the grid's selected users through the user CRUD service after a confirmation prompt,
 * started by the Delete key or the delete menu item, and reloads the user table one page at a time
 * when the pages combo changes. Handles of rows deleted on the server are collected and removed
 * from the grid in the finally block in descending order, so removing one row does not renumber
 * those still pending. If the account has no users left, the parent list form is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.QuickConnect.UI;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using DordeVel.Helpers;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using IxdeNia.Sys.Utils;

namespace Ox.DataPlug.Application.UserControls
{
	#region PoC

	public partial class CustomerUserControl : OxViewUserControl
	{
		#region Private Methods

		/// <summary>
		/// Each selected row is scanned for its ID and Email values, confirmed, then deleted on the
		/// server before it is removed from the grid.
		/// </summary>
		private void userDataGridView_UserDeletingRow()
		{
			List<int> rows = new List<int>();
			int[] selectedRows = gridView1.GetSelectedRows();
			// Set after the first Yes on a multi-row selection so later rows are deleted without
			// asking again.
			bool confirmAll = false;

			try
			{
				for (int rowCounter = 0; rowCounter < selectedRows.Length; rowCounter++)
				{
					int id = 0;
					string email = null;
					DataRow row = gridView1.GetDataRow(selectedRows[rowCounter]);

					if (row.ItemArray.Length != 0)
					{

						// A value is taken only where a grid column's ColumnHandle equals the data
						// row's item index, so column handles must line up with row positions.
						for (int columnCounter = 0; columnCounter < row.ItemArray.Length; columnCounter++)
						{
							foreach (GridColumn column in gridView1.Columns)
							{
								if (column.FieldName == "ID" && column.ColumnHandle == columnCounter)
								{
									id = Convert.ToInt32(row[columnCounter]);
								}
								else if (column.FieldName.IdemTEXT("Email") && column.ColumnHandle == columnCounter)
								{
									email = Convert.ToString(row[columnCounter]);
								}
							}
							if (columnCounter != 0 && !email.IsNullOrEmptyOrWhiteSpace())
							{
								//do not investigate other columns once the email is found
								break;
							}
						}
						// A row whose ID stays 0 is skipped without any prompt.
						if (id != 0)
						{
							// Example: with 3 rows selected, the first row asks once with the
							// count 3, and Yes sets confirmAll so the next two rows delete
							// silently. With 1 row, the prompt shows its email.
							if (confirmAll || 
								(
									(selectedRows.Length > 1 && WFMessageBoxUtils.ShowTopMost(SR.DeleteUsers.Format(selectedRows.Length), SR.DeleteUser, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) || 
									(selectedRows.Length == 1 && WFMessageBoxUtils.ShowTopMost(SR.ConfirmDeleteUser.Format(email), SR.DeleteUser, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
								)
							
							)
							{
								if (selectedRows.Length > 1)
								{
									confirmAll = true;
									this.Cursor = Cursors.WaitCursor;
								}

								using (UserCRUDService crudService = new UserCRUDService())
								{
									WinCRUDServices.IDataPlugUser user = crudService.NewDataUser(InnerServicesHelper.Identity);
									user.Id = id;
									Ox.Sys.OxServices.Contracts.IDataResult<int> result = Ox.WinCRUDServices.Helpers.ResetData.DeleteUser(InnerServicesHelper.Identity, user, crudService);
									// On a server error the method returns at once, but rows
									// already deleted still leave the grid through the finally
									// block.
									if (result.IsError)
									{
										MessageBox.Show(result.ErrorDetails, SR.ApplicationIsActif_Caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
										return;
									}

									// The handle is recorded only after the server delete
									// succeeded.
									rows.Add(selectedRows[rowCounter]);
								}
							}
							else
							{
								if (selectedRows.Length > 1)
								{
									return;
								}

								// On a single-row no, the row is unselected and left in the
								// grid.
								gridView1.UnselectRow(selectedRows[rowCounter]);
							}
						}
					}
				}
			}
			finally
			{
				if (rows.Count > 0)
				{
					// Example: handles [5, 2] sort to [2, 5], and the loop deletes 5 before 2.
					rows.Sort();
					for (int i = rows.Count - 1; i >= 0; i--)
					{
						gridView1.DeleteRow(rows[i]);
					}
				}

				// This close works only when the control's direct parent is the customer list
				// form.
				if (Misc.UsersCount(InnerServicesHelper.Identity) == 0)
				{
					Ox.DataPlug.Application.Forms.CustomerListForm customerListForm = this.Parent as Ox.DataPlug.Application.Forms.CustomerListForm;
					if (customerListForm != null)
					{
						customerListForm.Close();
					}
				}

				// Runs on every exit path, including early returns and exceptions.
				this.Cursor = Cursors.Default;
			}
		}

		#endregion Private Methotds

		#region Winforms Event Handlers

		private void gridView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Delete)
			{
				userDataGridView_UserDeletingRow();
				// Marks the key as handled once the delete has run.
				e.Handled = true;
			}
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			userDataGridView_UserDeletingRow();
		}

		/// <summary>
		/// Set the selected state of the format address radio buttons (below the corresponding tab page).
		/// </summary>
		private void userTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			SetFormatAddressRadioButtonChoice();
		}

		/// <summary>
		/// Refresh the user list by changing the range of loaded users
		/// </summary>
		private void pagesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A SelectedIndex of -1 means no page is chosen, so nothing is reloaded.
			if (pagesComboBox.SelectedIndex >= 0)
			{
				this.Cursor = Cursors.WaitCursor;

				UserDataSet.Users.Clear();
				UserDataSet.Users.Dispose();

				GC.WaitForPendingFinalizers();
				GC.Collect();

				// The offset is the page index times the page size. Page 2 at 50 items loads 50
				// rows starting at row 100, limited to the current account.
				DataHelper.LoadDataTable(this, cst_ReqPaginated.Format(pagesComboBox.SelectedIndex * _ItemsPerPage, _ItemsPerPage), UserDataSet.Users, new KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId));

				gridView1.MoveFirst();
				// Called with null arguments to refresh state that depends on the selection after
				// moving to the first row.
				gridView1_SelectionChanged_1(gridView1, null);

				this.Cursor = Cursors.Default;
			}
		}

		#endregion Winforms Event Handlers

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	#endregion PoC
}
