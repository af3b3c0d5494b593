/*
 * Loads the booking orders of the current account into the order grid when the control opens, and
 * manages filtering and deleting them. The load pages the query when the data source is local and
 * the order count exceeds _ItemsPerPage. It also configures the three grid views and restores
 * their saved layouts. Search text and three check boxes all feed displayFilterOrders. That method
 * rebuilds ordersBindingSource.Filter from scratch by combining the text search, an order-number
 * list built from progress-state history, and an order-number list of unexported orders. Deletion
 * removes orders through the CRUD service first and only then removes the matching grid rows;
 * SaveLayout writes the layouts back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.Sys.OxServices.Data;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Helper;
using DordeVel.Helpers;
using System.IO;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using System.Text;

namespace Ox.DataPlug.Application.UserControls
{
    public partial class OrderUserControl : global::DordeVel.UI.OxViewUserControl
    {

        #region Point d'entrée

        
        
        /// <summary>
        /// Runs once the control is created; everything touching data, services or saved layouts is
        /// skipped in the designer. The context-menu switch and hyperlink handler further down are
        /// set in both cases.
        /// </summary>
        private void OrderUserControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Layouts are restored before data is loaded, so the saved column setup is in
                // place when the rows arrive.
                this.LoadLayout();
                // Constraints are turned off on all three data sets so loading partial or paged
                // rows does not throw on missing related rows or keys.
                this.orderDataSet.EnforceConstraints = this.orderDetailDataSet.EnforceConstraints = this.orderTaxDetailDataSet.EnforceConstraints = false;
                // One chained assignment gives every listed menu, group-panel and customization
                // option of all three views the single result of IsTechMode(). With tech mode off,
                // users get no column, footer or group menus, no group panel and no column filter
                // or quick hide.
                this.gridView1.OptionsMenu.EnableColumnMenu = this.gridView2.OptionsMenu.EnableColumnMenu = this.gridView3.OptionsMenu.EnableColumnMenu =
                this.gridView1.OptionsMenu.EnableFooterMenu = this.gridView2.OptionsMenu.EnableFooterMenu = this.gridView3.OptionsMenu.EnableFooterMenu =
                this.gridView1.OptionsMenu.EnableGroupPanelMenu = this.gridView2.OptionsMenu.EnableGroupPanelMenu = this.gridView3.OptionsMenu.EnableGroupPanelMenu =
                this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = this.gridView2.OptionsMenu.ShowDateTimeGroupIntervalItems = this.gridView3.OptionsMenu.ShowDateTimeGroupIntervalItems =
                this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = this.gridView2.OptionsMenu.ShowGroupSortSummaryItems = this.gridView3.OptionsMenu.ShowGroupSortSummaryItems =
                this.gridView1.OptionsMenu.ShowGroupSummaryEditorItem = gridView2.OptionsMenu.ShowGroupSummaryEditorItem = gridView3.OptionsMenu.ShowGroupSummaryEditorItem =
                this.gridView1.OptionsView.ShowGroupPanel = this.gridView2.OptionsView.ShowGroupPanel = this.gridView3.OptionsView.ShowGroupPanel =
                this.gridView1.OptionsCustomization.AllowFilter = this.gridView2.OptionsCustomization.AllowFilter = this.gridView3.OptionsCustomization.AllowFilter =
                this.gridView1.OptionsCustomization.AllowQuickHideColumns = this.gridView2.OptionsCustomization.AllowQuickHideColumns = this.gridView3.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();

                #region Load order

                this.orderDataSet.EnforceConstraints = false;
                int NbItems;
                // The total comes from a separate count query, not from the loaded table, so it
                // drives paging before any row is read.
                NbItems = Misc.OrdersCount(InnerServicesHelper.Identity);
                // Paging is used only for a local database with more orders than fit on one page.
                // Any other case loads every booking order with one query.
                if (DataHelper.IsLocalDB && NbItems > _ItemsPerPage)
                {
                    // The first page is loaded by formatting the paginated query with offset 0 and
                    // _ItemsPerPage rows; the account and booking document type are passed as
                    // parameters.
                    DataHelper.LoadDataTable(this, STRUtils.Format(cst_ReqPaginated, 0, _ItemsPerPage), this.orderDataSet.Orders,
                        new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                        new KeyValuePair<string, object>("DocType", (byte)Ox.InternalConstants.Enum.OrderDocumentTypeEnum.Booking));

                    // Page count is the rounded-up quotient. For example, 250 orders at 100 per
                    // page gives 250 / 100 = 2, the remainder 50 adds one, so 3 pages are listed.
                    int pagesnum = NbItems / _ItemsPerPage;
                    if (NbItems % _ItemsPerPage > 0) pagesnum++;
                    for (int i = 1; i <= pagesnum; i++)
                        pagesComboBox.Items.Add(STRUtils.Format("{0} {1}", Resources.SR.Page, i));

                    // The page picker and its label are shown only in the paged case, so in the
                    // single-query case they keep their designer visibility.
                    pagesComboBox.Visible = pageLabel.Visible = true;


                    // The handler is detached while the index is set, so selecting page 1 here
                    // does not reload the page that was just loaded.
                    pagesComboBox.SelectedIndexChanged -= this.pagesComboBox_SelectedIndexChanged;
                    pagesComboBox.SelectedIndex = 0; // Fixes the issue as long as initially it's expected to load the 1st (index == 0) page, because SelectedIndexChanged event raised unexpectedly 
                    pagesComboBox.SelectedIndexChanged += this.pagesComboBox_SelectedIndexChanged;
                 

                }
                else
                {
                    DataHelper.LoadDataTable(this, cst_Req_Order, this.orderDataSet.Orders,
                        new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                        new KeyValuePair<string, object>("DocType", (byte)Ox.InternalConstants.Enum.OrderDocumentTypeEnum.Booking));
                }

                #endregion

                #region Check order with incomplete synchonisation with Ebp

                // Looks for loaded orders whose ExportID holds the localized waiting-for-EBP text.
                // That value is the same one the incomplete-sync filter later matches on.
                var ew = from r in this.orderDataSet.Orders
                         where r.Field<string>("ExportID") == Ox.DataPlug.Application.Resources.SR.WaitingEBP
                         select r;
                // The incomplete-sync check box is shown only when at least one such order exists,
                // so the filter is never offered when it would match nothing.
                if (ew.Count<DataSet.OrderDataSet.OrdersRow>() > 0)
                {
                    this.filterIncompleteSyncEBP.Visible = true;
                }
                else
                {
                    this.filterIncompleteSyncEBP.Visible = false;
                }              

                #endregion


                // Account settings decide whether the detail grid shows the tax-rate column. If no
                // account data is returned, the column keeps its layout or designer visibility.
                _DataAccount = InnerServicesHelper.GetAccountData();
                if (_DataAccount != null)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gridTaxColumn = gridView2.Columns.ColumnByName("colTaxRate");
                    if (gridTaxColumn != null)
                    {
                        // Only the Complex tax engine shows the per-line tax rate. Every other
                        // engine value hides it, even if a restored layout had made it visible.
                        switch (_DataAccount.TaxEngineVersion)
                        {
                            case (byte)Ox.InternalConstants.Enum.TaxEngineMode.Complex:
                                gridTaxColumn.Visible = true;
                                break;
                            default:
                                if (gridTaxColumn.Visible) gridTaxColumn.Visible = false;
                                break;
                        }
                    }
                }

            }

            // Applies the _EnableContextMenu flag to the WinForms context menu, which
            // gridView1_PopupMenuShowing opens on the grid.
            orderContextMenuStrip.Enabled = _EnableContextMenu;


            // The hyperlink click handler is attached each time Load runs. The Load event fires
            // once per control, so it is attached once in normal use.
            repositoryItemHyperLinkEdit.Click += RepositoryItemHyperLinkEdit_Click;


            


        }
        
        /// <summary>
        /// Evennement associé à la modification du contenu du textbox de recherche des commandes
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {

            // Every keystroke rebuilds and reapplies the whole filter, not just the text part.
            displayFilterOrders();
        }

        /// <summary>
        /// retourne le filtre correspondant au texte de recherche des commandes
        /// </summary>
        private string requestOrdersToList()
        {
            // Builds an OR filter over the name, email and company columns. When the search text
            // is all digits, the order-number column is added too, so a typed number also matches
            // order numbers.
            string reqFilter = "";
            if (STRUtils.IsOnlyNumber(this.searchTextBox.Text))
            {
                reqFilter = Classes.FiltreCol.OR(this.searchTextBox.Text, new Classes.FiltreCol[] { l_FirstName, l_LastName, l_Email, l_Company, l_OrderNo });
            }
            else
            {
                reqFilter = Classes.FiltreCol.OR(this.searchTextBox.Text, new Classes.FiltreCol[] { l_FirstName, l_LastName, l_Email, l_Company });
            }
            return reqFilter;
        }
        
        
        /// <summary>
        /// Evennement associé a la fenêtre contextuelle
        /// </summary>
        private void orderContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Moves focus to the grid as the menu opens, so menu actions such as delete work on
            // the grid's current selection.
            this.orderDataGridView.Focus();
        }
        
        /// <summary>
        /// Evennement associé au point de menu pour la suppression de commande
        /// </summary>
        /// 
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu delete and the Delete key both go through the same routine, so confirmation and
            // cleanup are the same for both.
            orderDataGridView_UserDeletingRow();
        }
        

        /// <summary>
        /// Evennement associé a la suppression d'une ou plusieurs commande(s)
        /// </summary>
        private void orderDataGridView_UserDeletingRow()
        {
            // Collects the grid row handles whose orders were actually deleted in the database.
            // Only these rows are removed from the grid afterwards.
            List<int> selectedRows = new List<int>();
            int[] itemRows = this.gridView1.GetSelectedRows();
            // After the user confirms a multi-row delete once, doForAll skips the dialog for the
            // remaining rows. The || chain short-circuits before any message box is shown.
            bool doForAll = false;
            try
            {
                for (int j = 0; j < itemRows.Length; j++)
                {
                    int uid = 0, id = 0;
                    // Row handles come from the grid's selection, so the data row is fetched
                    // through the view rather than from the table by index.
                    DataRow drv = this.gridView1.GetDataRow(itemRows[j]);
                    int itemArrayLength = drv.ItemArray.Length;
                    if (itemArrayLength != 0)
                    {
                        // Get the rôw id && uid
                        for (int i = 0; i < itemArrayLength; i++)
                        {
                            // The row values are matched to the ID and ValnetiaID columns by
                            // column handle, so these two columns must sit at the same index in
                            // the grid as in the data row.
                            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gridView1.Columns)
                            {
                                if (col.FieldName == "ID" && col.ColumnHandle == i)
                                {
                                    id = System.Convert.ToInt32(drv[i]);
                                }
                                else if (col.FieldName.IdemTEXT("ValnetiaID") && col.ColumnHandle == i)
                                {
                                    uid = System.Convert.ToInt32(drv[i]);
                                }
                            }
                            // The scan stops as soon as a uid is found past the first column; id
                            // must therefore come before ValnetiaID or it may stay 0.
                            if (i != 0 && uid != 0)
                                break;
                        }
                    }

                    // A row with no ID found is skipped without a prompt or an error.
                    if(id!=0)
                    {
                        // Multi-row selections ask once, showing the count of rows. A single row
                        // asks with its uid. Both dialogs default to No.
                        if ((doForAll || 
                            (itemRows.Length>1 && WFMessageBoxUtils.ShowTopMost(STRUtils.Format(Resources.SR.DeleteSalesOrders, itemRows.Length),
                            Resources.SR.DeleteSalesOrder,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == DialogResult.Yes) ||
                            (itemRows.Length==1 && WFMessageBoxUtils.ShowTopMost(STRUtils.Format(Resources.SR.ConfirmDeleteSalesOrder, uid),
                            Resources.SR.DeleteSalesOrder,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2)==DialogResult.Yes)))
                        {
                            // Multi-row mode is switched on only after the first Yes, and the wait
                            // cursor stays until the finally block resets it.
                            if (itemRows.Length > 1)
                            {
                                doForAll = true;
                                this.Cursor = Cursors.WaitCursor;
                            }
                            // A new CRUD service is created and disposed for each row deleted.
                            using (OrderCRUDService _OrderCRUDService = new OrderCRUDService())
                            {
                                Ox.CommonCRUDServices.Contracts.IDataOrder dataOrder = _OrderCRUDService.NewDataOrder(InnerServicesHelper.Identity);
                                dataOrder.Id = id;
                                dataOrder.ValnetiaId = uid;
                                // The data order carries both the local ID and the uid, so the
                                // deletion can use either key.
                                IDataResult<int> deleteResult = ResetData.DeleteOrder(InnerServicesHelper.Identity, dataOrder, _OrderCRUDService);
                                if (deleteResult.IsError)
                                {
                                    // A single-row failure shows the error and stops. In bulk mode
                                    // a failed row is skipped silently, its handle is not
                                    // recorded, and the loop moves on.
                                    if (!doForAll)
                                        WFMessageBoxUtils.ShowTopMost(deleteResult.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    else
                                    {
                                        continue;
                                    }
                                    return;
                                }
                                else
                                {
                                    // The handle is recorded only after the database deletion
                                    // succeeds, so the grid never loses a row whose order still
                                    // exists.
                                    selectedRows.Add(itemRows[j]);
                                }


                                // The ids are cleared after each processed row. The next row
                                // starts from 0 again, and the id != 0 check skips it if no ID is
                                // found.
                                uid = id = 0;
                            }
                            
                        }
                        else
                        {
                            // Answering No to the multi-row prompt cancels the whole batch.
                            // Answering No for a single row only unselects it.
                            if (itemRows.Length > 1)
                            {
                                return;
                            }
                            else
                            {
                                this.gridView1.UnselectRow(itemRows[j]);
                            }
                        }
                    }

                }
            }
            finally
            {
                // Deletes run only on the rows deleted in the database, highest handle first, and
                // the finally block runs even after an early return or an exception, so orders
                // already deleted in the database are also removed from the grid.
                if (selectedRows.Count > 0)
                {
                    // Deleting the highest handle first keeps the handles still waiting in the
                    // list pointing at the right rows.
                    foreach (int rowHandle in selectedRows.OrderByDescending(h => h))
                        this.gridView1.DeleteRow(rowHandle);
                }
                // The remaining count is read again from the database. When no order is left, the
                // hosting OrderListForm closes; any other parent is left open.
                if (Misc.OrdersCount(InnerServicesHelper.Identity) == 0)  // No order left
                {
                    //12568 Close The Order Window
                    (this.Parent as Ox.DataPlug.Application.Forms.OrderListForm)?.Close();                 
                }
                // Resets the cursor on every exit path, including the early returns, since it may
                // have been set to wait in bulk mode.
                this.Cursor = Cursors.Default;
            }


        }
        /// <summary>
        /// Evennement associé à la modification du comportement de filtre
        /// </summary>

        private void filterTransfertOrdersCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            // Toggling the transfer filter re-runs the full filter, so the search text and the
            // other check boxes still apply.
            displayFilterOrders();

        }
        #endregion

        /// <summary>
        /// filter les commandes en fonction des filtres de l'écran
        /// </summary>
        private void displayFilterOrders()
        {
            //Affiche les bons de commandes selon les filtres appliqués.

            StringBuilder filterBuilder = new StringBuilder();

            // Both helpers run a database query on every filter refresh, even when their check
            // boxes are unchecked.
            string progressFilter = this.displayOrdersProgressStatesToUpload();
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(progressFilter) == false) progressFilter += " OR ";
            // The TrackingToBeUpdated clause is appended whether or not any history uid was found.
            // The transfer filter therefore also keeps rows flagged for a tracking update; with no
            // uids found, it reduces to that flag alone.
            progressFilter += " TrackingToBeUpdated = 1 ";

            string exportFilter = this.displayOrdersToExport();


            //reset the filter
            this.ordersBindingSource.RemoveFilter();

            // Each part is wrapped or joined with AND, so every active criterion must hold. Text
            // search and transfer state are parenthesized because each holds its own ORs.
            if (!string.IsNullOrEmpty(this.searchTextBox.Text))
            {
                string reqFilter = this.requestOrdersToList();
                if (!string.IsNullOrEmpty(reqFilter))
                {
                    filterBuilder.Append("(" + reqFilter + ")");
                }

            }

            if (this.filterTransfertOrdersCheckBox.Checked == true && !string.IsNullOrEmpty(progressFilter))
            {

                if (filterBuilder.Length == 0)
                {
                    filterBuilder.Append("(" + progressFilter + ")");
                }
                else
                {
                    filterBuilder.Append(" AND (" + progressFilter + ")");
                }
            }

            // The export helper returns either a single equality or one IN list, so it is appended
            // without parentheses.
            if (this.filterExportOrdersCheckBox.Checked == true && !string.IsNullOrEmpty(exportFilter))
            {

                if (filterBuilder.Length == 0)
                {
                    filterBuilder.Append(exportFilter);
                }
                else
                {
                    filterBuilder.Append(" AND " + exportFilter);
                }
            }

            // Matches the same localized waiting text used at load time to decide whether this
            // check box is visible.
            if (this.filterIncompleteSyncEBP.Checked== true)
            {

                if (filterBuilder.Length == 0)
                {
                    filterBuilder.Append(string.Format("ExportID ='{0}'", Resources.SR.WaitingEBP));
                }
                else
                {
                    filterBuilder.Append(string.Format(" AND ExportID='{0}'", Resources.SR.WaitingEBP));
                }
            }

            //si les filtres transferts ou exports sont cochés sans resultat, on affiche aucune commande
            if ((this.filterTransfertOrdersCheckBox.Checked == true && string.IsNullOrEmpty(progressFilter)) || (this.filterExportOrdersCheckBox.Checked == true && string.IsNullOrEmpty(exportFilter)))
            {
                // Replaces every other condition with a comparison against null, so no order row
                // passes the filter.
                filterBuilder.Clear();
                filterBuilder.Append(this.l_OrderNo + "=null");
            }

            // An empty builder gives an empty filter, which shows every loaded order.
            this.ordersBindingSource.Filter = filterBuilder.ToString();
            // Moves to and selects the first visible row after each refilter. The selection
            // handler is then called directly with null args, so whatever it derives from the
            // selection follows the new filter.
            this.gridView1.MoveFirst();
            this.gridView1.SelectRow(0);
            gridView1_SelectionChanged(gridView1, null);
        }

        #region Displaying the progress state of order to upload


        /// <summary>
        /// retourne une requete qui contient une liste d'id des commandes non transférées
        /// </summary>
        private string displayOrdersProgressStatesToUpload()
        {
            //**********************************
            //récupératio nde la liste des commandes traitées par OxScheduleManager
            //i.e. les commandes cloturées dans un état pour lequelle OxScheduleManager doit mettre à jour le suivi sur le site
            // , ou les commandes dont l'état initial était déclaré tranférable dans la hmjaj.
            //***********************************

            List<string> uidList = new List<string>();

            // Reads progress-state history entries that have a state, a date and an order uid but
            // are not yet uploaded. It turns their uids into a filter on the order-number column.
            using (OrderProgressStatesHistoryCRUDService orderPSHistoryCRUDService = new OrderProgressStatesHistoryCRUDService())
            {
                //récupération des update de commandes non transférées sur le site
                using (ITCAndJunction conditionPSHistory =
                                new ITCAndJunction(new ITCNotNullExpression("ProgressStateID"), //l'état associé au suivi existe dans la table des états
                                                   new ITCNotNullExpression("Date"), //la date est identifié (requis pour mettre à jour le suivi sur le site)
                                                   new ITCNotNullExpression("ValnetiaID"), //la commande est identifiée
                                                   new ITCNullExpression("Uploaded") //le suivi n'a pas encore été transféré sur le site

                    )
                )
                {

                    // An empty or missing result falls through to string.Empty, which callers read
                    // as no order to show.
                    IList<IDataOrderProgressStatesHistory> listOrderPSHistory = orderPSHistoryCRUDService.Select(InnerServicesHelper.Identity, conditionPSHistory);
                    if (CollectionUtils.IsElementListe(listOrderPSHistory))
                    {
                        // A single entry gives an equality; several give a deduplicated IN list.
                        // For example, uids 12, 12 and 15 give l_OrderNo IN ('12', '15').
                        if (listOrderPSHistory.Count == 1)
                        {
                            return this.l_OrderNo + " = '" + listOrderPSHistory[0].ValnetiaId.ToString() + "'";
                        }
                        else
                        {
                            foreach (IDataOrderProgressStatesHistory orderPSHistory in listOrderPSHistory)
                            {
                                if (!uidList.Contains("'" + orderPSHistory.ValnetiaId.ToString() + "'"))
                                {
                                    uidList.Add("'" + orderPSHistory.ValnetiaId.ToString() + "'");
                                }
                            }
                            return this.l_OrderNo + " IN (" + string.Join(", ", uidList.ToArray()) + ")";
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Toggling the export filter re-runs the full filter, so the other criteria still apply.
        /// </summary>
        private void filterExportOrdersCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            displayFilterOrders();
        }

        /// <summary>
        /// retourne la listes des commandes prêtes à être exportées, vers Ebp
        /// </summary>
        private string displayOrdersToExport()
        {
            // Builds the same kind of order-number filter as the progress-state helper, from every
            // order whose ExportDate is still null.
            List<string> uidList = new List<string>();

            using (OrderCRUDService orderCRUDService = new OrderCRUDService())
            {
                using (ITCNullExpression conditionPSHistory =
                                new ITCNullExpression("ExportDate")
                    )
                {

                    // Each filter refresh queries all unexported orders for the identity, not only
                    // the rows loaded on the current page.
                    IList<IDataOrder> listOrder = orderCRUDService.Select(InnerServicesHelper.Identity, conditionPSHistory);
                    if (CollectionUtils.IsElementListe(listOrder))
                    {
                        // One order gives an equality on its uid; several give a quoted,
                        // deduplicated IN list.
                        if (listOrder.Count == 1)
                        {
                            return this.l_OrderNo + " = '" + listOrder[0].ValnetiaId.ToString() + "'";
                        }
                        else
                        {
                            foreach (IDataOrder orderPSHistory in listOrder)
                            {
                                if (!uidList.Contains("'" + orderPSHistory.ValnetiaId.ToString() + "'"))
                                {
                                    uidList.Add("'" + orderPSHistory.ValnetiaId.ToString() + "'");
                                }
                            }
                            return this.l_OrderNo + " IN (" + string.Join(", ", uidList.ToArray()) + ")";
                        }
                    }
                }

                // Returned when no unexported order exists. With the export check box ticked, this
                // empty result makes displayFilterOrders show no rows.
                return string.Empty;
            }
        }


        #endregion

        #region Filter commands with mechanism of synchronisation incomplete with Accounting software

        private void filterIncompleteSyncEBP_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the incomplete-sync filter re-runs the full filter, so it combines with the
            // other active criteria.
            displayFilterOrders();
        }
        #endregion

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Delete press with no modifiers matches. Marking it handled stops the
            // grid from processing the key itself after the confirmed delete.
            if (e.KeyData == Keys.Delete)
            {
                orderDataGridView_UserDeletingRow();
                e.Handled = true;
            }

        }

        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The sender is cast to a GridView, so this handler assumes it is attached only to
            // grid views.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            // Shows the WinForms order context menu at the point the grid reports, relative to the
            // grid control.
            orderContextMenuStrip.Show(gridView.GridControl, e.Point);


        }
        private void LoadLayout()
        {
            // Each view's layout file depends on the account id and the default software language.
            // A missing file leaves that view with its designer layout.
            if (File.Exists(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString())))
            {
                gridView1.RestoreLayoutFromXml(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }
            if (File.Exists(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString())))
            {
                gridView2.RestoreLayoutFromXml(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }
            if (File.Exists(Misc.OrderProgressStateLogsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString())))
            {
                gridView3.RestoreLayoutFromXml(Misc.OrderProgressStateLogsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }
            // A saved splitter distance is applied only when positive, so a zero or unset setting
            // keeps the designer position.
            if (Ox.DataPlug.Application.Properties.Settings.Default.OrderListSplitterDistance > 0)
            {
                this.splitContainer1.SplitterDistance = Ox.DataPlug.Application.Properties.Settings.Default.OrderListSplitterDistance;

            }


        }
        /// <summary>
        /// Writes the three view layouts to the same account and language paths that LoadLayout
        /// reads. It also saves the splitter position to user settings.
        /// </summary>
        public void SaveLayout()
        {
            try
            {
                // Any failure while saving one layout skips the remaining saves and jumps to the
                // catch block.
                gridView1.SaveLayoutToXml(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
                gridView2.SaveLayoutToXml(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
                gridView3.SaveLayoutToXml(Misc.OrderProgressStateLogsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }
            catch
            {
                // After a failed save, all three layout files are deleted if present. The next
                // load then restores none of them rather than a mix of old and new. Errors during
                // deletion are ignored.
                try
                {
                    if (File.Exists(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString())))
                    {
                        File.Delete(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
                    }
                    if (File.Exists(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString())))
                    {
                        File.Delete(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
                    }
                    if (File.Exists(Misc.OrderProgressStateLogsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString())))
                    {
                        File.Delete(Misc.OrderProgressStateLogsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString()));
                    }
                }
                catch
                {

                }
            }
            // The splitter distance is stored and the settings are saved whether or not the layout
            // files were written.
            Ox.DataPlug.Application.Properties.Settings.Default.OrderListSplitterDistance = this.splitContainer1.SplitterDistance;
            Ox.DataPlug.Application.Properties.Settings.Default.Save();
        }

    }
}
