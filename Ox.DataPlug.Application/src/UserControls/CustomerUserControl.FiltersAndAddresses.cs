/*
 * Part of the customer view: it builds a read-only access-rights grid for a user, filters the
 * users list through the `usersBindingSource.Filter` expression, switches which billing and
 * shipping address controls are visible, and saves the account number. Typing in the search box
 * and toggling the transfer checkbox both lead to `displayFilterUsers`. That method ORs together
 * the `IN`/equality predicates from `RequestUserToTransfert` and the four
 * `BuildPredicate…ToUpdate` methods, and can AND in the text predicate from `requestUserToList`.
 * Each `BuildPredicate` method queries its CRUD service and returns either a predicate string or
 * an empty string. The address radio buttons only recompute visibility from which radio is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace Ox.DataPlug.Application.UserControls
{
    public partial class CustomerUserControl : OxViewUserControl
    {
        /// <summary>
        /// Rebuilds the shared `_AccessRightsDataTable` from `user.AccessRights` and returns a new
        /// read-only grid bound to it. Each regex match's group 1 is converted to an integer id and
        /// mapped to a display name by `GetAccessRightName`. Group 1 must hold text that
        /// `Convert.ToInt32` can parse, otherwise the call throws. Ids whose name comes back empty
        /// add no row.
        /// </summary>
        private DataGridView CreateAccessRightGridView(DataPlugUserEntity user)
        {
			// The previous table is released and replaced, so every call starts from an empty
			// table rather than appending to the last user's rights.
			ClassUtils.FreeAndNull(ref _AccessRightsDataTable);

			_AccessRightsDataTable = new DataTable();
			_AccessRightsDataTable.Columns.Add(new DataColumn("Name", typeof(string)));

			// A null, empty or whitespace-only rights string still yields a grid, just with no
			// rows.
			if ((!STRUtils.IsNullOrEmptyOrWhiteSpace(user.AccessRights)))
			{
				foreach (Match lMatchingAccessRight in _Regex.Matches(user.AccessRights))
				{
					String lAccessRightName = this.GetAccessRightName(Convert.ToInt32(lMatchingAccessRight.Groups[1].Value));

					if (!STRUtils.IsNullOrEmpty(lAccessRightName))
					{
						DataRow lRow = _AccessRightsDataTable.NewRow();

						lRow["Name"] = lAccessRightName;
						_AccessRightsDataTable.Rows.Add(lRow);						
					}
				}
			}

            return new DataGridView
                       {
                           MultiSelect = false,
                           SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                           AllowUserToAddRows = false,
                           AllowUserToDeleteRows = false,
                           ReadOnly = true,
                           Dock = DockStyle.Fill,
                           GridColor = Color.DarkGray,
                           BackgroundColor = Color.White,
                           BorderStyle = BorderStyle.FixedSingle,
                           CellBorderStyle = DataGridViewCellBorderStyle.Single,
                           ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single,
                           RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single,
                           AutoGenerateColumns = false,
						   DataSource = _AccessRightsDataTable,
                           RowHeadersVisible = false,
                           RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders,
                           AutoSize = true,
                           AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                           Columns =
                               {
                                  new DataGridViewTextBoxColumn
                                       {
                                           // Must match the "Name" column added to the table
                                           // above. With `AutoGenerateColumns` off, this is the
                                           // only column the grid shows.
                                           DataPropertyName = "Name",
                                           HeaderText = SR.AccessType
                                       }
                               }
                       };
        }

        /// <summary>
        /// Acts only when exactly one row is selected. It scans that row's cells for the column
        /// bound to "ID", calls `NewEntity`, then stores the cell's value as the entity's `Id`. The
        /// value is unboxed with `(int)`, so a null or non-int cell value throws.
        /// </summary>
        private void userDataGridView_SelectionChanged_1(object sender, EventArgs e)
        {
            var lUserDataGridView = (MiroVanGridView)sender;

            // Skipped in the designer, where there is no data to read.
            if (!DesignMode)
            {
                if (lUserDataGridView.SelectedRows.Count == 1)
                {
                    foreach (DataGridViewCell cell in lUserDataGridView.SelectedRows[0].Cells)
                    {
                        if (STRUtils.IdemTEXT(cell.OwningColumn.DataPropertyName, "ID"))
                        {
                            // The `Id` is assigned after `NewEntity`, so it lands on the entity
                            // that call leaves in `Entity`.
                            NewEntity();
							((DataPlugUserEntity)this.Entity).Id = (int)cell.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each keystroke reapplies the whole filter, including the service queries when the
        /// transfer checkbox is checked.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            displayFilterUsers();
        }

        /// <summary>
        /// Two modes. With the transfer checkbox checked, the list is restricted to users with
        /// pending changes, optionally narrowed by the search text. Otherwise, only the search text
        /// filters, and an empty search removes the filter.
        /// </summary>
        private void displayFilterUsers()
        {
            if (filterTransfertUsersCheckBox.Checked)
            {
                String optPredicateUsers = this.RequestUserToTransfert();
                String optCalcCriteriaDiscRules = this.BuildPredicateDiscountRulesToUpdate();
                String optCalcCriteriaAdressUsers = this.BuildPredicateAdressesUsersToUpdate();
                String optCalcCriteriaSaleRep = this.BuildPredicateSalesRepToUpdate();
                String optCalcCriteriaUPP = this.BuildPredicateUserProductPackagingPriceToUpdate();
                // Computed even when the search box is empty, but only used when it has text.
                String optPredicateFilterUsers = requestUserToList(searchTextBox.Text);
                StringBuilder strBldrUsers = new StringBuilder();
                // The text predicate is wrapped in parentheses so its internal ORs don't mix with
                // the AND added below.
                if (!String.IsNullOrEmpty(searchTextBox.Text))
                {
                    strBldrUsers.Append("(" + optPredicateFilterUsers + ")");
                }
                StringBuilder strBuilder = new StringBuilder();

                if (!String.IsNullOrEmpty(optPredicateUsers))
                {
                    strBuilder.Append(optPredicateUsers + " OR ");
                }
                if (!String.IsNullOrEmpty(optCalcCriteriaDiscRules))
                {
                    strBuilder.Append(optCalcCriteriaDiscRules + " OR ");
                }
                if (!String.IsNullOrEmpty(optCalcCriteriaAdressUsers))
                {
                    strBuilder.Append(optCalcCriteriaAdressUsers + " OR ");
                }
                if (!String.IsNullOrEmpty(optCalcCriteriaSaleRep))
                {
                    strBuilder.Append(optCalcCriteriaSaleRep + " OR ");
                }
                if (!String.IsNullOrEmpty(optCalcCriteriaUPP))
                {
                    strBuilder.Append(optCalcCriteriaUPP + " OR ");
                }
                // Every non-empty part was appended with a trailing " OR " (4 characters), so the
                // last one is cut. For example, "A OR B OR " becomes "A OR B".
                if(strBuilder.Length > 0)
                    strBuilder.Remove(strBuilder.Length - 4, 4);


                // Example: text predicate T plus discount "ID IN (3 , 7)" and sales rep
                // "SalesRepCode IN ('A')" gives "(T) AND (ID IN (3 , 7) OR SalesRepCode IN
                // ('A'))". If no pending-change predicate exists, the search text is ignored and
                // the filter compares `l_ItemId` with null.
                if (strBldrUsers.Length > 0 && strBuilder.Length > 0)
                    usersBindingSource.Filter = strBldrUsers.ToString() + " AND (" + strBuilder.ToString() + ")";
                else if (strBldrUsers.Length == 0 && strBuilder.Length > 0)
                    usersBindingSource.Filter = strBuilder.ToString();
                else
                    usersBindingSource.Filter = l_ItemId + "= null";
            }
            else
            {
                if (!String.IsNullOrEmpty(searchTextBox.Text))
                {
                    String optPredicateFilterUsers = requestUserToList(searchTextBox.Text);
                    usersBindingSource.Filter = optPredicateFilterUsers;
                }
                else
                    usersBindingSource.RemoveFilter();
            }

            // After the filter changes, the grid is moved to its first row and
            // `gridView1_SelectionChanged_1` is invoked directly, with null event args, to follow
            // the new current row.
            gridView1.MoveFirst();
            gridView1_SelectionChanged_1(gridView1, null);
        }

        /// <summary>
        /// Builds the search predicate through `FiltreCol.OR` over the listed user columns. Text
        /// made only of digits is also matched against `l_OxID`; any other text is not.
        /// </summary>
        private String requestUserToList(String findText)
        {
            String result = "";
            if (STRUtils.IsOnlyNumber(findText))
            {
                result = FiltreCol.OR(findText, 
                    new FiltreCol[] { 
                        l_Email, l_FirstName, l_LastName, l_Address, l_ZipCode, 
                        l_City, l_Phone, l_CellPhone, l_Fax, l_Company, l_OxID
                    });
            }
            else
            {
                result = FiltreCol.OR(findText, 
                    new FiltreCol[] { 
                        l_Email, l_FirstName, l_LastName, l_Address, l_ZipCode, 
                        l_City, l_Phone, l_CellPhone, l_Fax, l_Company
                    });
            }
            return result;
        }

        /// <summary>
        /// Toggling the checkbox switches between the two filter modes in `displayFilterUsers`.
        /// </summary>
        private void filterTransfertUsersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            displayFilterUsers();
        }

        /// <summary>
        /// Selects discount rules that have a `UserID` and are either not yet uploaded or inactive.
        /// Their `UserID`s are emitted as "ID IN (u1 , u2)", or an empty string when none match.
        /// Duplicates are not removed, so two rules for user 5 give "ID IN (5 , 5)".
        /// </summary>
        private String BuildPredicateDiscountRulesToUpdate()
        {
            StringBuilder strBuilder = new StringBuilder();

            using (DiscountRulesCRUDService service = new DiscountRulesCRUDService())
            {
                ITCAndJunction criteriaDiscount = new ITCAndJunction();
                criteriaDiscount.Add(new ITCNotNullExpression("UserID"));
                criteriaDiscount.Add(new ITCOrJunction(new ITCNullExpression("Uploaded"), new ITCEqualExpression("Active", false)));


                Boolean premier = true;
                IList<IDataDiscountRules> lstDataDiscountRules = service.Select(InnerServicesHelper.Identity, criteriaDiscount);
                if (CollectionUtils.IsElementListe(lstDataDiscountRules))
                {
                    strBuilder.Append("ID IN (");
                    foreach (IDataDiscountRules discountRule in lstDataDiscountRules)
                    {

                        // `premier` puts the separator before every id except the first, so no
                        // trailing comma has to be trimmed.
                        if (!premier)
                            strBuilder.Append(" , ");
                        else
                            premier = false;

                        strBuilder.Append(discountRule.UserID.ToString());
                    }
                    strBuilder.Append(")");
                }
            }
            return strBuilder.ToString();

        }
        /// <summary>
        /// Same shape as the discount rules predicate, but over user addresses that have a `UserID`
        /// and are either not uploaded or marked `ToDelete`.
        /// </summary>
        private String BuildPredicateAdressesUsersToUpdate()
        {
            StringBuilder strBuilder = new StringBuilder();

            using (UserAddressesCRUDService service = new UserAddressesCRUDService())
            {
                ITCAndJunction aCriteria = new ITCAndJunction();
                aCriteria.Add(new ITCNotNullExpression("UserID"));
                aCriteria.Add(new ITCOrJunction(new ITCNullExpression("Uploaded"), new ITCEqualExpression("ToDelete", true)));


                Boolean premier = true;
                IList<IDataPlugUserAddresses> lstDataUserAddresses = service.Select(InnerServicesHelper.Identity, aCriteria);
                if (CollectionUtils.IsElementListe(lstDataUserAddresses))
                {
                    strBuilder.Append("ID IN (");
                    foreach (IDataPlugUserAddresses item in lstDataUserAddresses)
                    {

                        if (!premier)
                            strBuilder.Append(" , ");
                        else
                            premier = false;

                        strBuilder.Append(item.UserID.ToString());
                    }
                    strBuilder.Append(")");
                }
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// Lists sales rep codes that are not uploaded or are marked `ToDelete`, as a quoted `IN`
        /// list on the users' `SalesRepCode` column. Returns an empty string when there are none.
        /// </summary>
        private String BuildPredicateSalesRepToUpdate()
        {
            StringBuilder strBuilder = new StringBuilder();

            using (SalesRepCRUDService service = new SalesRepCRUDService())
            {
                ITCAndJunction aCriteria = new ITCAndJunction();
                aCriteria.Add(new ITCNotNullExpression("Code"));
                aCriteria.Add(new ITCOrJunction(new ITCNullExpression("Uploaded"), new ITCEqualExpression("ToDelete", true)));


                Boolean premier = true;
                IList<IDataSalesRep> lstDataSalesRep = service.Select(InnerServicesHelper.Identity, aCriteria);
                if (CollectionUtils.IsElementListe(lstDataSalesRep))
                {
                    // The opening quote here, the "' , '" separator and the closing "')" make
                    // every code a quoted literal: codes A and B give "SalesRepCode IN ('A' ,
                    // 'B')".
                    strBuilder.Append("SalesRepCode IN ('");
                    foreach (IDataSalesRep item in lstDataSalesRep)
                    {

                        if (!premier)
                            strBuilder.Append("' , '");
                        else
                            premier = false;

                        // Single quotes are doubled so a code like O'Neil becomes 'O''Neil' and
                        // does not end the literal early.
                        strBuilder.Append(item.Code.ToString().Replace("'", "''"));
                    }
                    strBuilder.Append("')");
                }
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// Collects the `UserID`s of product packaging rows that have a `ProductID`, a `UserID`
        /// other than 0, and are not uploaded or are marked `ToDelete`. The criteria object is
        /// disposed through `using` once the query is done.
        /// </summary>
        private String BuildPredicateUserProductPackagingPriceToUpdate()
        {
            StringBuilder strBuilder = new StringBuilder();

            using (ProductPackagingCRUDService service = new ProductPackagingCRUDService())
            {
                using (ITCAndJunction aCriteria = new ITCAndJunction(new ITCNotNullExpression("ProductID"), new ITCDiffExpression("UserID", 0)))
                {
                    aCriteria.Add(new ITCOrJunction(new ITCNullExpression("Uploaded"), new ITCEqualExpression("ToDelete", true)));


                    Boolean premier = true;
                    IList<IDataProductPackaging> lstData = service.Select(InnerServicesHelper.Identity, aCriteria);
                    if (CollectionUtils.IsElementListe(lstData))
                    {
                        strBuilder.Append("ID IN (");
                        foreach (IDataProductPackaging item in lstData)
                        {

                            if (!premier)
                                strBuilder.Append(" , ");
                            else
                                premier = false;

                            strBuilder.Append(item.UserID.ToString());
                        }
                        strBuilder.Append(")");
                    }
                }
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Reads the sync-table rows whose `TableName` is "Users" and turns their `ValnetiaId`s
        /// into a predicate on `l_ItemId`. One row gives an equality, several give a quoted `IN`
        /// list, and no rows give an empty string.
        /// </summary>
        private String RequestUserToTransfert()
        {
            String result = "";
            using (SyncTablesCRUDService service = new SyncTablesCRUDService())
            {
                IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression criteriaSyncTable = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("TableName", "Users");

                IList<Ox.WinCRUDServices.IDataSyncTables> lSyncTables = service.SelectList(Helper.InnerServicesHelper.Identity, criteriaSyncTable);
                if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(lSyncTables))
                {
                    foreach (Ox.WinCRUDServices.IDataSyncTables item in lSyncTables)
                    {
                        // The test is on the list size, not the iteration, so with exactly one row
                        // the first pass returns the equality at once.
                        if (lSyncTables.Count == 1)
                        {
                            result = l_ItemId + " = '" + item.ValnetiaId + "'";
                            return result;
                        }
                        else
                        {
                            result += "'" + item.ValnetiaId + "',";
                        }
                    }
                    // Strips the comma left after the last id. For example, "'a','b'," becomes
                    // "'a','b'" and then "l_ItemId IN ('a','b')", with the field's value in place
                    // of the name.
                    if (result.Substring(result.Length - 1) == ",")
                        result = result.Remove(result.Length - 1);
                    result = l_ItemId + " IN (" + result + ")";

                }
            }
            return result;
        }

        /// <summary>
        /// Focuses the users grid, then sets each column menu item's check mark from the saved
        /// `Settings` visibility flag. The menu therefore reflects the persisted column state every
        /// time it opens.
        /// </summary>
        private void userContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            this.userDataGridView.Focus();
            this.emailToolStripMenuItem.Checked = Settings.Default.UserColEmailVisible;
            this.firstNameToolStripMenuItem.Checked = Settings.Default.UserColFirstNameVisible;
            this.lastNameToolStripMenuItem.Checked = Settings.Default.UserColLastNameVisible;
            this.addressToolStripMenuItem.Checked = Settings.Default.UserColAddressVisible;
            this.postalCodeToolStripMenuItem.Checked = Settings.Default.UserColZipCodeVisible;
            this.cityToolStripMenuItem.Checked = Settings.Default.UserColCityVisible;
            this.stateToolStripMenuItem.Checked = Settings.Default.UserColStateVisible;
            this.phoneToolStripMenuItem.Checked = Settings.Default.UserColPhoneVisible;
            this.secondaryPhoneToolStripMenuItem.Checked = Settings.Default.UserColSecondaryPhoneVisible;
            this.faxToolStripMenuItem.Checked = Settings.Default.UserColFaxVisible;
            this.companyToolStripMenuItem.Checked = Settings.Default.UserColCompanyVisible;
            this.createdToolStripMenuItem.Checked = Settings.Default.UserColCreatedVisible;
            this.modifiedToolStripMenuItem.Checked = Settings.Default.UserColModifiedVisible;
            this.uploadedToolStripMenuItem.Checked = Settings.Default.UserColUploadedVisible;
        }

        /// <summary>
        /// Shows exactly the billing controls for the checked layout radio: L1/L2 for formatted,
        /// Line1–Line4 for lines, the single text box for block. The chained assignments give every
        /// control in a group the same value as its radio's `Checked`.
        /// </summary>
        private void HideBillingAddressControls()
        {
            this.billingAddressL1TextBox.Visible = this.billingAddressL1Label.Visible = this.billingAddressL2TextBox.Visible = this.billingAddressL2Label.Visible = this.billingAddressFormattedRadioButton.Checked;
            this.billingAddressLine1TextBox.Visible = this.billingAddressLine1Label.Visible = this.billingAddressLine2TextBox.Visible = this.billingAddressLine2Label.Visible = this.billingAddressLine3TextBox.Visible = this.billingAddressLine3Label.Visible = this.billingAddressLine4TextBox.Visible = this.billingAddressLine4Label.Visible = this.billingAddressLinesRadioButton.Checked;
            this.billingAddressTextBox.Visible = this.billingAddressBlockRadioButton.Checked;
        }


        /// <summary>
        /// Shipping counterpart of the billing method. Its lines layout covers only Line1 and
        /// Line2.
        /// </summary>
        private void HideShippingAddressControls()
        {
            this.shippingAddressL1TextBox.Visible = this.shippingAddressL1Label.Visible = this.shippingAddressL2TextBox.Visible = this.shippingAddressL2Label.Visible = this.shippingAddressFormattedRadioButton.Checked;
            this.shippingAddressLine1TextBox.Visible = this.shippingAddressLine1Label.Visible = this.shippingAddressLine2TextBox.Visible = this.shippingAddressLine2Label.Visible = this.shippingAddressLinesRadioButton.Checked;
            this.shippingAddressTextBox.Visible = this.shippingAddressBlockRadioButton.Checked;
        }

        /// <summary>
        /// `CheckedChanged` fires on both the radio being cleared and the one being set, and every
        /// group is recomputed each time, so the final state matches the checked radio.
        /// </summary>
        private void addressBlockRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HideBillingAddressControls();
        }

        private void addressLinesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HideBillingAddressControls();
        }

        private void addressFormattedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HideBillingAddressControls();
        }

        private void shippingAddressBlockRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HideShippingAddressControls();
        }

        private void shippingAddressLinesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HideShippingAddressControls();
        }


        private void shippingAddressFormattedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            HideShippingAddressControls();
        }


        /// <summary>
        /// Copies the account number text onto `_CurrentUser` and persists it through
        /// `UserApplicationService.Update`. Does nothing when no user is loaded.
        /// </summary>
        internal void UpdateUserAccount()
        {
            if (_CurrentUser != null)
            {
                using (UserApplicationService aService = new UserApplicationService())
                {
                    (this._CurrentUser).AccountNumber = this.accountNoTextBox.Text;
                    aService.Update(_CurrentUser);
                }
            }
        }

        /// <summary>
        /// Saves only when the text differs from the stored `AccountNumber`, so leaving the box
        /// without an edit sends no update.
        /// </summary>
        private void accountNoTextBox_Leave(object sender, EventArgs e)
        {
            if (_CurrentUser != null && this.accountNoTextBox.Text != _CurrentUser.AccountNumber)
            {
                this.UpdateUserAccount();
            }
        }
    }
}
