/*
 * Drives the quotation view: it filters the quotation list, shows the selected quotation's header
 * and detail lines, and pages the list. Changing the search or filter, paging, or choosing a row
 * all end in gridView1_SelectionChanged, which rebuilds base.Entity, reloads both detail tables
 * and resets labels. Choosing a detail line in gridView2 calls BundleDetailsExist and
 * TaxDetailsExist, which only enable or disable their buttons; the same methods open a dialog when
 * called from a button click. Grid layouts and the splitter position are saved and restored per
 * account and language through Settings.Default.
 */
using Ox.DataPlug.Application.DataSet;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Helper;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using DordeVel.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ox.DataPlug.Application.UI.UC
{
    /// <summary>
    /// Quotation user control
    /// </summary>
    public partial class QuotationUserControl : OxViewUserControl
    {
        #region Fonctions privées

        /// <summary>
        /// filters orders with checkbox
        /// </summary>
        private void displayFilterOrders()
        {
            // The filter is built in up to three parts: the search clause, then the export clause
            // joined with AND, then a replacement when the export list is empty.
            StringBuilder filter = new StringBuilder();
            // The unexported list is queried on every call, even when the checkbox is unchecked,
            // so the result is always current.
            String filterExport = displayOrdersToExport();

            // Clearing the filter first means a later empty StringBuilder leaves every row
            // visible.
            ordersBindingSource.RemoveFilter();

            //recherche de filtre
            if (!String.IsNullOrEmpty(searchTextBox.Text))
            {
                // A search text that gives no clause adds nothing, so the filter falls back to the
                // export clause alone.
                String filterSearch = requestOrdersToList();
                if (!String.IsNullOrEmpty(filterSearch))
                    filter.Append("(" + filterSearch + ")");
            }

            //filtre orders
            if (filterExportOrdersCheckBox.Checked && !String.IsNullOrEmpty(filterExport))
            {
                // The AND is added only after an existing clause, e.g. "(search) AND <col> IN
                // ('5', '7')".
                if (filter.Length == 0)
                    filter.Append(filterExport);
                else
                    filter.Append(" AND " + filterExport);
            }

            // En cas des filtre à vide il faut désactiver l'axe du filtre
            if (filterExportOrdersCheckBox.Checked && String.IsNullOrEmpty(filterExport))
            {
                // With the checkbox checked and nothing left to export, the search clause is
                // dropped and the whole filter becomes a comparison of the order column with null.
                filter.Clear();
                filter.Append(String.Format("{0}=null",l_OrderNo));
            }
            // After the new filter, the first visible row is selected and the detail pane is
            // refreshed by hand; the handler only uses sender, so a null event argument is
            // accepted.
            ordersBindingSource.Filter = filter.ToString();
            gridView1.MoveFirst();
            gridView1.SelectRow(0);
            gridView1_SelectionChanged(gridView1, null);
        }

        /// <summary>
        /// checkbox edition check
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void filterExportOrdersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Any change of the checkbox recomputes the full filter, search part included.
            displayFilterOrders();
        }

        /// <summary>
        /// Quotations not yet exported
        /// </summary>
        /// <returns>filter request</returns>
        private string displayOrdersToExport()
        {
            // Holds quoted ids already added, so a repeated id is written once in the IN list.
            List<String> l_orders = new List<String>();

            using (QuotationCRUDService service = new QuotationCRUDService())
            using (IITCCritere filter = new ITCNullExpression("ExportDate"))
            {
                // Only quotations whose ExportDate is null are returned. These are the rows the
                // checkbox filter keeps.
                var liste = service.Select(InnerServicesHelper.Identity, filter);
                // When the check fails, control falls through to String.Empty and the caller
                // applies no export clause.
                if (CollectionUtils.IsElementListe(liste))
                {
                    //cas ou il n'y a qu'un devis a Exporter
                    if (liste.Count == 1)
                    {
                        // A single quotation gives an equality test instead of a one-item IN list, for
                        // example "<column> = '42'".
                        return "" + l_OrderNo + " = '" + liste[0].ValnetiaId.ToString() + "'";
                    }
                    else
                    {
                        // For ids 5, 7 and 5 the list becomes "'5'", "'7'" and the result is
                        // "<col> IN ('5', '7')".
                        foreach (var order in liste)
                        {
                            // List.Contains makes the check linear for each row, so the loop grows
                            // with the square of the row count.
                            if (!l_orders.Contains("'" + order.ValnetiaId.ToString() + "'"))
                                l_orders.Add("'" + order.ValnetiaId.ToString() + "'");
                        }
                        return l_OrderNo + " IN (" + String.Join(", ", l_orders.ToArray()) + ")";
                    }
                }
            }
            // Empty is the signal displayDisplayFilterOrders uses to swap in the null comparison
            // when the checkbox is checked.
            return String.Empty;
        }

        /// <summary>
        /// checkbox incomplete sync check
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void filterIncompleteSyncEBP_CheckedChanged(object sender, EventArgs e)
        {
            // The same rebuild is run; displayFilterOrders reads only the search box and the
            // export checkbox.
            displayFilterOrders();
        }


        /// <summary>
        /// deletes the selected row on the Delete key
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">arguments</param>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only the bare Delete key matches, not
            // Shift+Delete.
            if (e.KeyData == Keys.Delete)
            {
                this.orderDataGridView_UserDeletingRow();
                // Marking the key handled stops the grid from acting on Delete as well.
                e.Handled = true;
            }
        }

        /// <summary>
        /// for context menu strip
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">arg</param>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The sender is cast to GridView, so this handler must stay attached to a DevExpress
            // grid view.
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // e.Point is relative to the grid control, which is why the strip is shown against
            // view.GridControl.
            orderContextMenuStrip.Show(view.GridControl, e.Point);
        }

        /// <summary>
        /// Load the layout of the orders list
        /// </summary>
        private void LoadLayout()
        {
            // Each layout file is restored only if it exists, so the first run for an account and
            // language keeps the designer layout.
            if (System.IO.File.Exists(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
            {
                this.gridView1.RestoreLayoutFromXml(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            }
            if (System.IO.File.Exists(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString())))
            {
                this.gridView2.RestoreLayoutFromXml(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            }
            // A saved distance of zero or less counts as never saved and leaves the designer
            // splitter in place.
            if (Settings.Default.OrderListSplitterDistance > 0)
            {
                this.splitContainer1.SplitterDistance = Settings.Default.OrderListSplitterDistance;
            }
        }

        /// <summary>
        /// Save the layout of the orders list
        /// </summary>
        public void SaveLayout()
        {
            // The paths must match those in LoadLayout, built from the same account id and
            // language, or a saved layout is never found again.
            this.gridView1.SaveLayoutToXml(Misc.OrderLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            this.gridView2.SaveLayoutToXml(Misc.OrderDetailsLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));

            Settings.Default.OrderListSplitterDistance = this.splitContainer1.SplitterDistance;

            // Without Save the splitter distance would stay in memory only and be lost on exit.
            Settings.Default.Save();
        }

        /// <summary>
        /// Selection d'une order dans le gridView
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Called both by the grid and directly with null arguments; only the sender is read.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;


            // With no selection, or an empty row, the method returns and the pane keeps showing
            // the previous quotation.
            if (gridView.GetSelectedRows().Length == 0)
                return;

            System.Data.DataRow currentRow = gridView.GetDataRow(gridView.GetSelectedRows()[0]);
            if (currentRow == null || currentRow.ItemArray.Length == 0)
                return;

            // A new entity is created for every selection; only its Id is set here before View is
            // called.
            base.NewEntity();

            // The outer index i is a DataRow item position, matched against each column's
            // ColumnHandle, which assumes grid columns follow the row's item order.
            DataPlugQuotationEntity order = (DataPlugQuotationEntity)base.Entity;
            //Récupère l'id
            for (int i = 0; i < currentRow.ItemArray.Length; i++)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView.Columns)
                {
                    //Ignorer la colonne ID (pour ne pas écraser la valeur d'origine)
                    if (column.FieldName == "ID" && column.ColumnHandle == i)
                    {
                        // Convert.ToInt32 turns the raw cell value into the entity id used by
                        // View.
                        order.Id = Convert.ToInt32(currentRow[i]);
                        break;
                    }
                }
                //Test l'id pour arrêter le traitement
                if (order.Id != 0)
                    break;
            }
            //Recherche le detail de la order courante puis les informations utilisateur
            using (QuotationApplicationService Qta = new QuotationApplicationService())
            {
                // View runs before anything else reads the entity, since ShippingTaxDetailsExist,
                // the detail queries (order.OxId) and the labels all use its fields.
                Qta.View(order, InnerServicesHelper.Identity);

                //Calcul des taxes shipping
                this.ShippingTaxDetailsExist(false);

                // Detail lines and tax lines are filtered by the same account, order and DocType
                // values, keeping both tables on one quotation.
                DataHelper.LoadDataTable(this, this.cst_Req_OrderDetail,
                     this.orderDetailDataSet.OrdersDetail,
                     new KeyValuePair<String, Object>("AccountID", InnerServicesHelper.Identity.AccountId),
                     new KeyValuePair<String, Object>("OrderID", order.OxId),
                     new KeyValuePair<String, Object>("DocType", (byte)1));

                DataHelper.LoadDataTable(this, this.cst_Req_OrderTaxDetail,
                    this.orderTaxDetailDataSet.OrdersTaxDetail,
                    new KeyValuePair<String, Object>("AccountID", InnerServicesHelper.Identity.AccountId),
                    new KeyValuePair<String, Object>("OrderID", order.OxId),
                    new KeyValuePair<String, Object>("DocType", (byte)1));

                // VATIncluded is a nullable comparison; null falls to the VAT-excluded labels.
                if (order.VATIncluded == true)
                {
                    this.subtotalLabel.Text = SR.SubTotalVATIncluded;
                    this.subtotalDiscountedLabel.Text = SR.SubTotalDiscountedVATIncluded;
                    this.shippingPriceLabel.Text = SR.ShippingPriceVATIncluded;
                }
                else
                {
                    this.subtotalLabel.Text = SR.SubTotalVATExcluded;
                    this.subtotalDiscountedLabel.Text = SR.SubTotalDiscountedVATExcluded;
                    this.shippingPriceLabel.Text = SR.ShippingPriceVATExcluded;
                }

                // The assignment sets visibility to whether a typology exists; inside, 2 shows
                // B2B, 1 shows B2C and any other value hides the label again.
                if (this.userTypologyLabel.Visible = (order.UserTypology != null))
                {
                    if (order.UserTypology.Value == 2)
                    {
                        this.userTypologyLabel.Text = SR.B2B;
                    }
                    else if (order.UserTypology.Value == 1)
                    {
                        this.userTypologyLabel.Text = SR.B2C;
                    }
                    else
                    {
                        this.userTypologyLabel.Visible = false;
                    }
                }

                // With the Basic tax engine these six controls keep whatever visibility they
                // already had.
                if (InnerServicesHelper.GetAccountData().TaxEngineVersion != TaxEngineVersion.Basic)
                {
                    this.amountTaxesVATExcLabel.Visible =
                    this.amountTaxesVATIncLabel.Visible =
                    this.amountTaxesVATAmountLabel.Visible =
                    this.amountTaxesVATExcCalcEdit.Visible =
                    this.amountTaxesVATIncCalcEdit.Visible =
                    this.amountTaxesVATAmountCalcEdit.Visible = order.AmountTaxesVATAmount.HasValue;
                }

                //La partie facturation
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(order.BillingStateName))
                {
                    // The state name is appended to the state field on the entity before
                    // RefreshBinding, so bound controls show both, e.g. "CA California".
                    order.BillingState += " " + order.BillingStateName;
                }
                if (!STRUtils.IsNullOrEmptyOrWhiteSpace(order.ShippingStateName))
                {
                    order.ShippingState += " " + order.ShippingStateName;
                }

                // RefreshBinding comes after all entity changes above; edits made later would not
                // reach the bound controls.
                this.RefreshBinding();

                // Label and text box are shown together, only when an export document id exists.
                this.exportDocumentIDLabel.Visible =
                this.exportDocumentIDTextBox.Visible = order.ExportDocumentID != null;

                this.exportDocumentIDLabel.Text = STRUtils.Format(SR.ExportDocumentID, InnerServicesHelper.GetAppIDName(order.AppID, false));
            }


            // These resets run after the using block, on the entity View filled.
            this.orderAvancedTaxLabel.Enabled =
            this.orderViaWSLabel.Enabled = this.orderSourceIDLabel.Visible = false;
            // The source label combines a fixed prefix with the name returned for the quotation's
            // source type.
            this.orderSourceLabel.Text = SR.QuotationSource + " " + InnerOrderHelper.GetSourceTypeName(order.SourceTypeID);

        }

        /// <summary>
        /// Passing true opens the bundle dialog as well as updating the button.
        /// </summary>
        private void packDetailButton_Click(object sender, EventArgs e)
        {
            this.BundleDetailsExist(true);
        }

        /// <summary>
        /// Looks up bundle rows for the selected detail line; with displayDetails true it also
        /// opens them in a modal dialog.
        /// </summary>
        private void BundleDetailsExist(Boolean displayDetails)
        {
            int detailId = 0;
            // With no selected line, or a line without an ID value of non-zero, detailId stays 0
            // and the button keeps its current state.
            if (gridView2.GetSelectedRows().Length != 0)
            {
                System.Data.DataRow currentRow = gridView2.GetDataRow(gridView2.GetSelectedRows()[0]);
                if (currentRow != null && currentRow.ItemArray.Length != 0)
                {
                    // Unlike the order grid, the outer loop is not stopped after a match; only the
                    // inner break applies, and only one position can match the ID column's handle.
                    for (int i = 0; i < currentRow.ItemArray.Length; i++)
                    {
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView2.Columns)
                        {
                            //Ignorer la colonne ID (pour ne pas écraser la valeur d'origine)
                            if (column.FieldName == "ID")
                            {
                                if (column.ColumnHandle == i)
                                {
                                    detailId = Convert.ToInt32(currentRow[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (detailId != 0)
            {
                using (OrderBundleDetailsCRUDService orderBundleDetailService = new OrderBundleDetailsCRUDService())
                using (ITCEqualExpression filter = new ITCEqualExpression("OrderDetailID", detailId))
                {
                    // The count of OrderBundleDetails rows with this OrderDetailID decides the
                    // button: above zero enables it, zero disables it.
                    if (orderBundleDetailService.Select(filter).Count > 0)
                    {
                        if (displayDetails)
                        {
                            // The dialog is modal and disposed after it closes.
                            using (SalesOrderDetailBundleForm packForm = new SalesOrderDetailBundleForm(detailId))
                            {
                                packForm.ShowDialog();
                            }
                        }
                        this.packDetailButton.Enabled = true;
                    }
                    else
                    {
                        packDetailButton.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Enables the tax button when the selected detail line has a tax list or a formula, and
        /// with displayDetails true shows them in a dialog.
        /// </summary>
        private void TaxDetailsExist(Boolean displayDetails)
        {
            // Without account data the method leaves the button as it is.
            if (_DataAccount == null)
            {
                return;
            }

            // Each value stays null when its column is missing or no line is selected, which
            // counts as blank below.
            string amountTaxList = null;
            string taxFormula = null;
            string itemSKU = null;

            if (gridView2.GetSelectedRows().Length != 0)
            {
                System.Data.DataRow currentRow = gridView2.GetDataRow(gridView2.GetSelectedRows()[0]);
                if (currentRow != null && currentRow.ItemArray.Length != 0)
                {
                    for (int i = 0; i < currentRow.ItemArray.Length; i++)
                    {
                        foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView2.Columns)
                        {
                            if (column.FieldName == "ItemSKU")
                            {
                                if (column.ColumnHandle == i)
                                {
                                    // Columns are matched by field name and by handle equal to the
                                    // item position, as in the order grid.
                                    itemSKU = currentRow[i].ToString();
                                }
                            }
                            else if (column.FieldName == "AmountTaxList")
                            {
                                if (column.ColumnHandle == i)
                                {
                                    amountTaxList = currentRow[i].ToString();
                                }
                            }
                            else if (column.FieldName == "TaxFormula")
                            {
                                if (column.ColumnHandle == i)
                                {
                                    taxFormula = currentRow[i].ToString();
                                }
                            }
                        }
                    }
                }
            }

            // The button is disabled only when both values are blank; one non-blank value is
            // enough, e.g. a formula with an empty tax list.
            if (!(STRUtils.IsNullOrEmptyOrWhiteSpace(amountTaxList) && STRUtils.IsNullOrEmptyOrWhiteSpace(taxFormula)))
            {
                if (displayDetails)
                {
                    // The dialog title includes the line's SKU, which may be null if no ItemSKU
                    // column matched.
                    String title = STRUtils.Format(SR.ItemTaxDetails, itemSKU);
                    using (SalesOrderDetailItemTaxesForm itemTaxForm = new SalesOrderDetailItemTaxesForm(title, amountTaxList, taxFormula))
                    {
                        itemTaxForm.ShowDialog();
                    }
                }
                this.taxDetailButton.Enabled = true;
            }
            else
            {
                this.taxDetailButton.Enabled = false;
            }
        }

        /// <summary>
        /// Switches the shipping area between a tax details button and the single shipping rate
        /// controls, from the entity's shipping tax fields.
        /// </summary>
        private void ShippingTaxDetailsExist(Boolean displayDetails)
        {
            if (_DataAccount == null)
            {
                return;
            }
            // Reads base.Entity, so the caller must have run View first, as
            // gridView1_SelectionChanged does.
            DataPlugQuotationEntity order = (DataPlugQuotationEntity)base.Entity;
            if (order != null)
            {
                // Same rule as for detail lines: shipping details exist when the tax list or the
                // formula is non-blank.
                if (!(STRUtils.IsNullOrEmptyOrWhiteSpace(order.ShippingAmountTaxList) && STRUtils.IsNullOrEmptyOrWhiteSpace(order.ShippingTaxFormula)))
                {
                    this.shippingTaxDetailsButton.Visible = true;
                    // When details exist the single rate label and edit are hidden, since the
                    // dialog replaces them.
                    this.shippingTaxRateLabel.Visible =
                    this.shippingVATRateCalcEdit.Visible = false;
                    if (displayDetails)
                    {
                        String title = SR.ShippingTaxDetails;
                        using (SalesOrderDetailItemTaxesForm itemTaxForm = new SalesOrderDetailItemTaxesForm(title, order.ShippingAmountTaxList, order.ShippingTaxFormula))
                        {
                            itemTaxForm.ShowDialog();
                        }
                    }

                    this.shippingTaxDetailsButton.Enabled = true;
                }
                else
                {
                    // With no details the button is hidden and the single rate controls are shown
                    // again.
                    this.shippingTaxDetailsButton.Visible = false;
                    this.shippingTaxRateLabel.Visible =
                    this.shippingVATRateCalcEdit.Visible = true;
                }
            }
        }

        /// <summary>
        /// Selection and focus changes both refresh the two detail buttons without opening dialogs.
        /// </summary>
        private void gridView2_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.BundleDetailsExist(false);
            this.TaxDetailsExist(false);
        }

        /// <summary>
        /// Focus can move without a selection change, so this handler keeps the buttons in step
        /// too.
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.BundleDetailsExist(false);
            this.TaxDetailsExist(false);
        }

        /// <summary>
        /// Opens the tax dialog for the selected line if it has tax data.
        /// </summary>
        private void taxDetailButton_Click(object sender, EventArgs e)
        {
            this.TaxDetailsExist(true);
        }

        /// <summary>
        /// Opens the shipping tax dialog for the current quotation if it has tax data.
        /// </summary>
        private void shippingTaxDetailsButton_Click(object sender, EventArgs e)
        {
            this.ShippingTaxDetailsExist(true);
        }

        /// <summary>
        /// A SelectedIndex of -1, as when the combo box is cleared, loads nothing.
        /// </summary>
        private void pagesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.pagesComboBox.SelectedIndex >= 0)
            {
                // The wait cursor is set before the clear and reload and set back to Default at
                // the end.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                //Vidage des anciennes commandes pour diminuer la RAM
                this.orderDataSet.Orders.Clear();
                this.orderDataSet.Orders.Dispose();
                GC.WaitForPendingFinalizers();
                GC.Collect();

                // The page index times the page size gives the offset: page 2 with 50 rows per
                // page reads rows 100 to 149.
                DataHelper.LoadDataTable(this, STRUtils.Format(this.cst_ReqPaginated, this.pagesComboBox.SelectedIndex * this._ItemsPerPage, this._ItemsPerPage),
                     this.orderDataSet.Orders,
                     new KeyValuePair<String, Object>("AccountID", InnerServicesHelper.Identity.AccountId),
                     new KeyValuePair<String, Object>("DocType", (byte)1));
                // The first row of the new page is shown by calling the selection handler
                // directly.
                gridView1.MoveFirst();
                this.gridView1_SelectionChanged(this.gridView1, null);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void trackingURLHyperLinkEdit_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
        }		
        #endregion

        /// <summary>
        /// Disposes the designer component container when called from Dispose, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
