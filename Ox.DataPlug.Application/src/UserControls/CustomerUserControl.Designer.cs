namespace Ox.DataPlug.Application.UserControls
{
    #region Using Directives
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using System;
    using IxdeNia.Sys.Utils;
    using Ox.DataPlug.Application.Properties;
    using Ox.DataPlug.Application.Helper;
    using Ox.DataPlug.Application.Resources;
    using DordeVel.UI.CommonControls;
    using System.Drawing;
    using Ox.InternalConstants.Enum;
    #endregion

    public partial class CustomerUserControl : DordeVel.UI.OxViewUserControl
    {
        #region Methods
        
        #region Private Methods

        private void SetFormatAddressRadioButtonChoice()
        {
            if (userTabControl.SelectedTabPage == addressPage || userTabControl.SelectedTabPage == shippingAddresstabPage)
            {
                var user = (Ox.WinApplicationServices.WinEntity.DataPlugUserEntity)Entity;

                addressLabel.Visible = shippingAddressLabel.Visible =
                billingAddressBlockRadioButton.Checked = billingAddressFormattedRadioButton.Checked = billingAddressLinesRadioButton.Checked =
                shippingAddressFormattedRadioButton.Checked = shippingAddressLinesRadioButton.Checked = shippingAddressBlockRadioButton.Checked =
                billingAddressBlockRadioButton.Visible = billingAddressFormattedRadioButton.Visible =
                billingAddressLinesRadioButton.Visible = shippingAddressFormattedRadioButton.Visible =
                shippingAddressLinesRadioButton.Visible = shippingAddressBlockRadioButton.Visible = billingAddressTextBox.Visible
                    = shippingAddressBlockRadioButton.Visible = billingAddressLine1Label.Visible =
                billingAddressLine2Label.Visible = billingAddressLine3Label.Visible = billingAddressLine4Label.Visible =
                billingAddressLine1TextBox.Visible = billingAddressLine2TextBox.Visible =
                billingAddressLine3TextBox.Visible = billingAddressLine4TextBox.Visible = false;

                shippingAddressL1Label.Visible = shippingAddressL1TextBox.Visible = shippingAddressL2Label.Visible =
                shippingAddressL2TextBox.Visible = billingAddressL2Label.Visible = billingAddressL1Label.Visible =
                billingAddressL1TextBox.Visible = billingAddressL2TextBox.Visible = true;

                
                if (STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressBuilding) &&
                    STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressFloor) &&
                    STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressOtherInfo) &&
                    STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressBuilding))

                {
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressL1) ||
                    !STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressL2) ||
                    !STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressL3) ||
                    !STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressL4))
                    {
                        addressLabel.Visible = shippingAddressLabel.Visible =
                        shippingAddressLinesRadioButton.Checked = shippingAddressFormattedRadioButton.Visible =
                        shippingAddressLinesRadioButton.Visible = shippingAddressBlockRadioButton.Visible =
                        shippingAddressLine1Label.Visible = shippingAddressLine2Label.Visible = shippingAddressLine1TextBox.Visible =
                        shippingAddressLine2TextBox.Visible = true;

                        shippingAddressTextBox.Visible = shippingAddressL1Label.Visible = shippingAddressL1TextBox.Visible =
                        shippingAddressL2Label.Visible = shippingAddressL2TextBox.Visible = false;
                    }
                    else if (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddress))
                    {
                        
                        shippingAddressLabel.Visible = addressLabel.Visible =
                        shippingAddressBlockRadioButton.Visible = shippingAddressFormattedRadioButton.Visible =
                        shippingAddressLinesRadioButton.Visible = shippingAddressTextBox.Visible =
                        shippingAddressBlockRadioButton.Checked = shippingAddressBlockRadioButton.Visible = true;

                        shippingAddressLine1Label.Visible = shippingAddressLine2Label.Visible =
                        shippingAddressLine1TextBox.Visible = shippingAddressLine2TextBox.Visible =
                        shippingAddressL1Label.Visible = shippingAddressL1TextBox.Visible =
                        shippingAddressL2Label.Visible = false;

                        shippingAddressL2TextBox.Visible = false;

                        
                    }


                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddressL1) ||
                         !STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddressL2) ||
                         !STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddressL3) ||
                         !STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddressL4))
                    {
                        shippingAddressLabel.Visible = addressLabel.Visible =
                        billingAddressBlockRadioButton.Visible = billingAddressFormattedRadioButton.Visible =
                        billingAddressLinesRadioButton.Visible = billingAddressLinesRadioButton.Checked =
                        billingAddressLine1Label.Visible = billingAddressLine2Label.Visible =
                        billingAddressLine3Label.Visible = billingAddressLine4Label.Visible =
                        billingAddressLine1TextBox.Visible = billingAddressLine2TextBox.Visible =
                        billingAddressLine3TextBox.Visible = billingAddressLine4TextBox.Visible = true;

                        billingAddressTextBox.Visible = false;

                        billingAddressL1Label.Visible = billingAddressL1TextBox.Visible = billingAddressL2Label.Visible =
                        billingAddressL2TextBox.Visible = false;
                    }
                    else if (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddress))
                    {
                        addressLabel.Visible = shippingAddressLabel.Visible =
                        billingAddressBlockRadioButton.Visible = billingAddressFormattedRadioButton.Visible =
                        billingAddressLinesRadioButton.Visible = billingAddressTextBox.Visible =
                        billingAddressBlockRadioButton.Checked = billingAddressBlockRadioButton.Visible = true;

                        billingAddressLine1Label.Visible = billingAddressLine2Label.Visible =
                        billingAddressLine3Label.Visible = billingAddressLine4Label.Visible =
                        billingAddressLine1TextBox.Visible = billingAddressLine2TextBox.Visible =
                        billingAddressLine3TextBox.Visible = billingAddressLine4TextBox.Visible =
                        billingAddressL1Label.Visible = billingAddressL1TextBox.Visible = billingAddressL2Label.Visible =
                        billingAddressL2TextBox.Visible = false;

                        

                    }


                }
            }

        }

        private void LoadLayout()
        {
            if (!DesignMode)
            {
                if (System.IO.File.Exists(WinCRUDServices.Helpers.Misc.UserLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
                {
                    gridView1.RestoreLayoutFromXml(WinCRUDServices.Helpers.Misc.UserLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));

                }
                if (Settings.Default.UserListSplitterDistance > 0)
                {
                    splitContainer1.SplitterDistance = Settings.Default.UserListSplitterDistance;
                }
            }
        }

        public void SaveLayout()
        {
            if (!DesignMode)
            {
                gridView1.SaveLayoutToXml(WinCRUDServices.Helpers.Misc.UserLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
                Settings.Default.UserListSplitterDistance = splitContainer1.SplitterDistance;
                Settings.Default.Save();
            }
        }

        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Get a GridView object, which provides access to data currently hovered.
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            userContextMenuStrip.Show(view.GridControl, e.Point);
        }

        private void gridView1_SelectionChanged_1(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (!DesignMode)
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                if (view.GetSelectedRows().Length > 0)
                {
                    System.Data.DataRow row = view.GetDataRow(view.GetSelectedRows()[0]);
                    if (row != null && row.ItemArray.Length > 0)
                    {
                        this.NewEntity();
                        for (int i = 0; i < row.ItemArray.Length; i++)
                        {
                            foreach (GridColumn col in view.Columns)
                            {
                                if ("ID" == col.FieldName && col.ColumnHandle == i)
                                {
                                    user.Id = Convert.ToInt32(row[i]);
                                }
                                else if ("Email" == col.FieldName && col.ColumnHandle == i)
                                {
                                    user.Email = Convert.ToString(row[i]);
                                }

                            }
                        }
                        using (Ox.WinApplicationServices.Services.UserApplicationService userSvc = new Ox.WinApplicationServices.Services.UserApplicationService())
                        {
                            this._CurrentUser = userSvc.View(user, InnerServicesHelper.Identity).Data;
                            if ((!STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddressBuilding)) && (STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingAddressOtherInfo)))
                                user.BillingAddressOtherInfo = user.BillingAddressBuilding;
                            if ((!STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressBuilding)) && (STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingAddressOtherInfo)))
                                user.ShippingAddressOtherInfo = user.ShippingAddressBuilding;
                            if(!STRUtils.IsNullOrEmptyOrWhiteSpace(user.BillingStateName))
                                user.BillingState += " " + user.BillingStateName;
                            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.ShippingStateName))
                                user.ShippingState += " " + user.ShippingStateName;
                            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.UpdatedByAppID)) {
                                lastUpdatePerformedbyLabel.Visible = lastUpdatePerformedbyTextBox.Visible = true;
                                lastUpdatePerformedbyTextBox.Text = InnerServicesHelper.GetAppIDName(user.UpdatedByAppID, false);
                            } else {
                                lastUpdatePerformedbyLabel.Visible = lastUpdatePerformedbyTextBox.Visible = false;
                            }
                            RefreshBinding();

                            Ox.Sys.OxServices.Data.DataHelper.LoadDataTable(this, cst_Req_DiscountRules, _discountRulesDataTable,
                            new System.Collections.Generic.KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new System.Collections.Generic.KeyValuePair<string, object>("UserID", user.Id));
                            this.discountRulesDataGridView.Sort(ItemSKU, System.ComponentModel.ListSortDirection.Ascending);
                            this.discountRulesDataGridView.Refresh();
                            if (!InnerServicesHelper.DataAccount.EnableDiscountRulesFile)
                            {
                                discountRulesDataGridView.Columns["Error"].Visible = false;
                            }

                            Ox.Sys.OxServices.Data.DataHelper.LoadDataTable(this, cst_Req_UserShippingAddresses, _userShippingAddressesDataTable,
                            new System.Collections.Generic.KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new System.Collections.Generic.KeyValuePair<string, object>("UserID", user.Id));
                            this.userShippingAddressesdataGridView.Sort(AddrLabel, System.ComponentModel.ListSortDirection.Descending);
                            this.userShippingAddressesdataGridView.Refresh();

                            Ox.Sys.OxServices.Data.DataHelper.LoadDataTable(this, cst_Req_ProductPackaging, _ProductPackagingDataTable,
                            new System.Collections.Generic.KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new System.Collections.Generic.KeyValuePair<string, object>("UserID", user.Id));
                            this.userProductPackagingGridView.Sort(itemSKUDataGridViewTextBoxColumn, System.ComponentModel.ListSortDirection.Ascending);
                            this.userProductPackagingGridView.Refresh();

                            if (_AccessRightDataGridView != null)
                            {
                                this.accessRightpanel.Controls.Remove(_AccessRightDataGridView);
                            }
                            _AccessRightDataGridView = CreateAccessRightGridView(user);

                            if (_AccessRightDataGridView != null)
                            {
                                this.accessRightpanel.Controls.Add(_AccessRightDataGridView);
                            }

                            if (_AccessRightsDataTable != null && _AccessRightsDataTable.Rows.Count == 0)
                            {
                                userTabControl.TabPages.Remove(accessRightsTabPage);
                            }
                            else
                            {
                                if (!userTabControl.TabPages.Contains(accessRightsTabPage))
                                {
                                    userTabControl.TabPages.Add(accessRightsTabPage);
                                }
                                view.Focus();
                            }
                            userTypologyLabel.Visible = user.UserTypology != null;
                            if (user.UserTypology != null)
                            {
                                if (user.UserTypology.Value == (short)UserTypology.B2B)
                                {
                                    userTypologyLabel.Text = SR.B2B;
                                }
                                else if (user.UserTypology.Value == (short)UserTypology.B2C) {
                                    userTypologyLabel.Text = SR.B2C;
                                }
                                else
                                {
                                    userTypologyLabel.Visible = false;
                                }
                            }
                            temporaryEmailLabel.Visible = user.TemporaryEmail == null ? false : user.TemporaryEmail.Value;
                        }
                        string accountName = InnerServicesHelper.GetAppIDName(user.AppID, false);
                        if (accountName == Ox.InternalConstants.Resources.SR.EBP)
                        {
                            customerFamilyTextbox.Visible = true;
                            lblFamilyName.Visible = true;
                        }
                        else {
                            customerFamilyTextbox.Visible = false;
                            lblFamilyName.Visible = false;
                        }
                        if (!string.IsNullOrEmpty(accountName))
                        {
                            externalIDLabel.Text = refClientLbl + " (" + accountName+ ") :";
                        }
                        else
                        {
                            externalIDLabel.Text = refClientLbl+ " :";
                        }
                        
                    }
                    SetFormatAddressRadioButtonChoice();
                }
            }
        }
        #endregion
        #endregion

    }
}
