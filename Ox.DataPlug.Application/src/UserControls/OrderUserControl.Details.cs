/*
 * Drives the order detail panel of the orders view. Selecting a row in gridView1 builds a fresh
 * order entity from the row's ID and loads it through OrderApplicationService. It then reloads the
 * detail, tax detail and progress-log tables and adapts labels, edits, tabs and flag indicators to
 * that order. Selecting a line in gridView2 only enables or disables the bundle and tax buttons,
 * and clicking a button runs the same check again with displayDetails set to true to open a
 * dialog. The shipping and payment-fee checks read the shared Entity, so they give correct results
 * only after an order has been loaded into it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ox.InternalConstants.WebServiceCRUD;
using Ox.WinCRUDServices.Services;
using DordeVel.UI;
using Ox.InternalConstants.Enum;

namespace Ox.DataPlug.Application.UserControls
{
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Data;
    using Ox.WinApplicationServices.Services;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors;
    using Ox.DataPlug.Application.Helper;
    using Ox.DataPlug.Application.Resources;
    using Ox.DataPlug.Application.UI;
    using Ox.WinApplicationServices.WinEntity;
    using DordeVel.UI.CommonControls;
    using Ox.WinApplicationServices.Helper;
    using IxdeNia.Sys.ITCData.Data.CIL;


    /// <summary>
    /// Orders Detail.
    /// </summary>
    public partial class OrderUserControl : OxViewUserControl
    {
        /// <summary>
        /// Also called directly by pagesComboBox_SelectedIndexChanged with a null event argument,
        /// so this handler must not read e.
        /// </summary>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            GridView view = (GridView)sender;
            // With no selected row nothing is changed and the panel keeps showing the previous
            // order; with several selected rows only the first one is used.
            if (view.GetSelectedRows().Length > 0)
            {
                DataRow da = view.GetDataRow(view.GetSelectedRows()[0]);
                if (da != null && da.ItemArray.Length > 0)
                {
                    // NewEntity replaces Entity, so vOrder starts empty on every selection; the
                    // shipping and payment-fee checks below read the same Entity, not the grid
                    // row.
                    NewEntity();
                    DataPlugOrderEntity vOrder = (DataPlugOrderEntity)Entity;


                    // The ID is found by matching each item-array position against the
                    // ColumnHandle of the grid column whose FieldName is "ID", so grid column
                    // handles must line up with the DataRow column order; e.g. if "ID" has handle
                    // 0, i = 0 matches and the outer loop stops at once.
                    for (var i = 0; i < da.ItemArray.Length; i++)
                    {
                        foreach (GridColumn column in view.Columns)
                        {
                            if (column.FieldName == "ID" && column.ColumnHandle == i)
                            {
                                vOrder.Id = Convert.ToInt32(da[i]);
                                break;
                            }                            
                        }
                        // Stops the search as soon as a non-zero ID is set; if no column matches,
                        // Id keeps whatever value NewEntity gave it.
                        if (vOrder.Id != 0)
                        {
                            break;
                        }
                    }

                    bool isVATIncluded;
                    using (OrderApplicationService OAS = new OrderApplicationService())
                    {                        
                        // The properties read from here on (VATIncluded, OxId, flags, states and
                        // so on) come from the entity after this call, using the current identity.
                        OAS.View(vOrder, InnerServicesHelper.Identity);

                        // Called with false so they only toggle the fee tax buttons and rate edits
                        // and never open a dialog during selection.
                        ShippingTaxDetailsExist(false);
                        PaymentFeesTaxDetailsExist(false);

                        // All three tables are keyed by the account, the order's OxId (not its Id)
                        // and the Booking document type.
                        DataHelper.LoadDataTable(this, cst_Req_OrderDetail, orderDetailDataSet.OrdersDetail, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<string, object>("OrderID", vOrder.OxId), new KeyValuePair<string, object>("DocType", (byte)OrderDocumentTypeEnum.Booking));

                        DataHelper.LoadDataTable(this, cst_Req_OrderTaxDetail, orderTaxDetailDataSet.OrdersTaxDetail, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<string, object>("OrderID", vOrder.OxId), new KeyValuePair<string, object>("DocType", (byte)OrderDocumentTypeEnum.Booking));

                        DataHelper.LoadDataTable(this, cst_Req_OrderProgressStateLog, _orderProgressStateLogDataTable, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<string, object>("OrderID", vOrder.OxId), new KeyValuePair<string, object>("DocType", (byte)OrderDocumentTypeEnum.Booking));

                        // VATIncluded is compared with true, so a null value is treated as VAT
                        // excluded.
                        isVATIncluded = vOrder.VATIncluded == true;
                        // Exactly one pair of price edits is visible: the VAT-included pair when
                        // prices include VAT, the VAT-excluded pair otherwise, along with matching
                        // label texts.
                        if (isVATIncluded == true)
                        {
                            subtotalLabel.Text = SR.SubTotalVATIncluded;
                            subtotalDiscountedLabel.Text = SR.SubTotalDiscountedVATIncluded;
                            shippingPriceLabel.Text = SR.ShippingPriceVATIncluded;
                            paymentFeesLabel.Text = SR.PaymentFeesVATIncluded;
                            paymentFeesVATIncludedCalcEdit.Visible = shippingPriceVATIncludedCalcEdit.Visible = true;

                            paymentFeesVATExcludedCalcEdit.Visible = shippingPriceVATExcludedCalcEdit.Visible = false;
                        }
                        else
                        {
                            subtotalLabel.Text = SR.SubTotalVATExcluded;
                            subtotalDiscountedLabel.Text = SR.SubTotalDiscountedVATExcluded;
                            shippingPriceLabel.Text = SR.ShippingPriceVATExcluded;
                            paymentFeesLabel.Text = SR.PaymentFeesVATExcluded;
                            paymentFeesVATIncludedCalcEdit.Visible = shippingPriceVATIncludedCalcEdit.Visible = false;

                            paymentFeesVATExcludedCalcEdit.Visible = shippingPriceVATExcludedCalcEdit.Visible = true;
                        }

                        // The label is hidden for a null typology and also for any value other
                        // than B2B or B2C.
                        userTypologyLabel.Visible = vOrder.UserTypology != null;
                        if (vOrder.UserTypology != null)
                        {
                            if (vOrder.UserTypology.Value == (int)UserTypology.B2B)
                            {
                                userTypologyLabel.Text = SR.B2B;
                            }
                            else if (vOrder.UserTypology.Value == (int)UserTypology.B2C)
                            {
                                userTypologyLabel.Text = SR.B2C;
                            }
                            else
                            {
                                userTypologyLabel.Visible = false;
                            }
                        }
                        // For the V1 tax engine the visibility of these amount-tax controls is
                        // left as it was; for other versions they show only when
                        // AmountTaxesVATAmount has a value.
                        if (InnerServicesHelper.GetAccountData().TaxEngineVersion != TaxEngineVersions.V1)
                        {
                            amountTaxesVATExcCalcEdit.Visible = amountTaxesVATIncCalcEdit.Visible = amountTaxesVATAmountCalcEdit.Visible = amountTaxesVATExcLabel.Visible = amountTaxesVATIncLabel.Visible = amountTaxesVATAmountLabel.Visible = (vOrder.AmountTaxesVATAmount != null);
                        }
                        // State code and name are joined before binding, e.g. "XY" and "Name" give
                        // "XY Name"; since the entity is fresh on each selection the text does not
                        // grow across repeated selections.
                        if (!vOrder.BillingStateName.IsNullOrEmptyOrWhiteSpace())
                        {
                            vOrder.BillingState = vOrder.BillingState + " " + vOrder.BillingStateName;
                        }
                        if (!vOrder.ShippingStateName.IsNullOrEmptyOrWhiteSpace())
                        {
                            vOrder.ShippingState = vOrder.ShippingState + " " + vOrder.ShippingStateName;
                        }
                        // Binding is refreshed after the state fields are rewritten so the joined
                        // texts reach the controls.
                        RefreshBinding();
                        // This label depends on ExportDocumentID being non-null, while the history
                        // tab below requires it to be non-empty.
                        exportDocumentIDLabel.Visible = exportDocumentIDTextBox.Visible = (vOrder.ExportDocumentID != null);
                        // All current-export-document controls are shown together only when
                        // CurrentExportDocumentID is non-empty.
                        currentDocumentTypeTextBox.Visible = exportDocumentTypeLabel.Visible = currentDocumentTextBox.Visible = currentDocumentTextBox.Visible = currentDocumentStatusTextBox.Visible = currentDocumentStatusLabel.Visible = currentDocumentLabel.Visible = exportDocumentTransformationDateLabel.Visible = exportDocumentTransformationDateTextBox.Visible = (!STRUtils.IsNullOrEmpty(vOrder.CurrentExportDocumentID));
                        if (!STRUtils.IsNullOrEmpty(vOrder.ExportDocumentID))
                        {
                            // The Contains check keeps repeated selections from adding the history
                            // tab twice.
                            if (!orderDetailTabPage.TabPages.Contains(ProgressStatesHistoryTabPage))
                            {
                                orderDetailTabPage.TabPages.Add(ProgressStatesHistoryTabPage);
                            }
                            // When _ViewProgressStates is set, the history tab is moved to the
                            // first position and selected.
                            if (_ViewProgressStates)
                            {
                                orderDetailTabPage.TabPages.Move(0, ProgressStatesHistoryTabPage);
                                orderDetailTabPage.SelectedTabPage = ProgressStatesHistoryTabPage;
                            }
                        }
                        else if (orderDetailTabPage.TabPages.Contains(ProgressStatesHistoryTabPage))
                        {
                            // Orders without an export document lose the tab, so it reappears only
                            // when an order with one is selected.
                            orderDetailTabPage.TabPages.Remove(ProgressStatesHistoryTabPage);
                        }
                        // The label text is formatted with the application name returned for the
                        // order's AppID.
                        exportDocumentIDLabel.Text = STRUtils.Format(SR.ExportDocumentID, InnerServicesHelper.GetAppIDName(vOrder.AppID, false));
                    }
                    // The check number field appears only when a processor code exists and its
                    // payment type maps to COD; a null code hides it.
                    checkNumberLabel.Visible = checkNumberTextBox.Visible = (vOrder.PMProcessorCode != null && ValnetiaPaymentType.GetPaymentType((ProcessorType)vOrder.PMProcessorCode) == PaymentType.COD);
                    // These indicators are reset to off before the flag checks, so the previous
                    // order's state does not carry over.
                    orderViaWSLabel.Enabled = orderShippedLabel.Enabled = orderAvancedTaxLabel.Enabled = orderSourceIDLabel.Visible = false;
                    customerAccountLabel.Enabled = (vOrder.PMProcessorCode == (int)ProcessorType.CPARTNER);
                    if (!vOrder.SourceOrderID.IsNullOrEmptyOrWhiteSpace())
                    {
                        orderSourceIDLabel.Visible = true;
                        orderSourceIDLabel.Text = STRUtils.Format(SR.OrderSourceID, vOrder.SourceOrderID);
                    }
                    if (vOrder.OrderFlags != null)
                    {
                        // Each flag is tested as a bitmask; e.g. OrderFlags holding AdvancedTaxes
                        // and SOAP enables both of those labels and leaves the others as they were
                        // reset.
                        if ((vOrder.OrderFlags & (long)OrderFlagsEnum.AdvancedTaxes) == (long)OrderFlagsEnum.AdvancedTaxes)
                        {
                            orderAvancedTaxLabel.Enabled = true;
                        }
                        if ((vOrder.OrderFlags & (long)OrderFlagsEnum.OrderShipped) == (long)OrderFlagsEnum.OrderShipped)
                        {
                            orderShippedLabel.Enabled = true;
                        }
                        if ((vOrder.OrderFlags & (long)OrderFlagsEnum.SOAP) == (long)OrderFlagsEnum.SOAP)
                        {
                            orderViaWSLabel.Enabled = true;
                        }
                        if ((vOrder.OrderFlags & (long)OrderFlagsEnum.ViaChannelPilotSolutions) == (long)OrderFlagsEnum.ViaChannelPilotSolutions)
                        {
                            orderViaChannelPilotSolutionsLabel.Enabled = true;
                        }
                    }
                    // The source label is the fixed prefix followed by the name for the order's
                    // SourceTypeID.
                    orderSourceLabel.Text = SR.OrderSource + " " + InnerOrderHelper.GetSourceTypeName(vOrder.SourceTypeID);
                }
            }
        }

        private void packDetailButton_Click(object sender, EventArgs e)
        {
            // Runs the bundle check with displayDetails true, so the dialog opens when bundle rows
            // exist.
            BundleDetailsExist(true);
        }
       
        /// <summary>
        /// Reads the selected detail line's ID the same way as the order ID, then counts bundle
        /// rows with that OrderDetailID: a positive count enables packDetailButton and optionally
        /// opens the dialog, a zero count disables it. The column loop has no early exit, so the
        /// last match wins. When no ID is found (0) the button state is left unchanged.
        /// </summary>
        private void BundleDetailsExist(bool displayDetails)
        {
            int OrderDetailID = 0;
            if (gridView2.GetSelectedRows().Length > 0)
            {
                DataRow da = gridView2.GetDataRow(gridView2.GetSelectedRows()[0]);
                if (da != null && da.ItemArray.Length > 0)
                {
                    for (var i = 0; i < da.ItemArray.Length; i++)
                    {
                        foreach (GridColumn column in gridView2.Columns)
                        {
                            if (column.FieldName == "ID" && column.ColumnHandle == i)
                            {
                                OrderDetailID = Convert.ToInt32(da[i]);
                                break;
                            }
                        }
                    }
                }
            }            
            if (OrderDetailID != 0)
            {
                using (OrderBundleDetailsCRUDService oCRUD = new OrderBundleDetailsCRUDService())
                {
                    // The expression is disposed after Select, so the count must be taken inside
                    // this block.
                    using (ITCEqualExpression E = new ITCEqualExpression("OrderDetailID", OrderDetailID))
                    {
                        if (oCRUD.Select(E).Count > 0)
                        {
                            if (displayDetails)
                            {
                                // The dialog is modal and disposed when closed; the button is
                                // enabled again afterwards.
                                using (SalesOrderDetailBundleForm form = new SalesOrderDetailBundleForm(OrderDetailID))
                                {
                                    form.ShowDialog();
                                }
                            }
                            packDetailButton.Enabled = true;
                        }
                        else
                        {
                            packDetailButton.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns without touching taxDetailButton when _DataAccount is null. Otherwise it reads
        /// ItemSKU, AmountTaxList and TaxFormula from the selected detail row by matching column
        /// handles to row positions.
        /// </summary>
        private void TaxDetailsExist(bool displayDetails)
        {
            if (_DataAccount == null)
            {
                return;
            }

            string xmlAmountTaxList = null;
            string xmlTaxFormula = null;
            string itemSKU = null;

            // Without a selected row all three values stay null, which disables the button below.
            if (gridView2.GetSelectedRows().Length > 0)
            {
                DataRow da = gridView2.GetDataRow(gridView2.GetSelectedRows()[0]);
                if (da != null && da.ItemArray.Length > 0)
                {
                    for (var i = 0; i < da.ItemArray.Length; i++)
                    {
                        foreach (GridColumn column in gridView2.Columns)
                        {
                            if (column.FieldName == "ItemSKU" && column.ColumnHandle == i)
                            {
                                // A DBNull cell gives an empty string from ToString, which counts
                                // as missing in the blank check below.
                                itemSKU = da[i].ToString();
                            }
                            else if (column.FieldName == "AmountTaxList" && column.ColumnHandle == i)
                            {
                                xmlAmountTaxList = da[i].ToString();
                            }
                            else if (column.FieldName == "TaxFormula" && column.ColumnHandle == i)
                            {
                                xmlTaxFormula = da[i].ToString();
                            }
                        }
                    }
                }
            }
            // Either tax list or formula being non-blank is enough to enable the button and, when
            // requested, show both in the item tax dialog.
            if (!xmlAmountTaxList.IsNullOrEmptyOrWhiteSpace() || !xmlTaxFormula.IsNullOrEmptyOrWhiteSpace())
            {
                if (displayDetails)
                {
                    // The dialog title is the item tax format string filled with the SKU.
                    using (SalesOrderDetailItemTaxesForm form = new SalesOrderDetailItemTaxesForm(STRUtils.Format(SR.ItemTaxDetails, itemSKU), xmlAmountTaxList, xmlTaxFormula))
                    {
                        form.ShowDialog();
                    }
                }
                taxDetailButton.Enabled = true;
            }
            else
            {
                taxDetailButton.Enabled = false;
            }
        }

        /// <summary>
        /// Shippings the tax details exist.
        /// </summary>
        private void ShippingTaxDetailsExist(bool displayDetails)
        {
            // Returns early with no account data, leaving the shipping controls as they were.
            if (_DataAccount == null)
            {
                return;
            }

            // Reads the loaded order from Entity, so it must run after the order is loaded; a null
            // Entity changes nothing.
            DataPlugOrderEntity order = (DataPlugOrderEntity)Entity;
            if (order != null)
            {
                // When shipping tax data exists, the details button replaces the single shipping
                // VAT rate display; otherwise the rate label and edit are shown and the button
                // hidden.
                if (!order.ShippingAmountTaxList.IsNullOrEmptyOrWhiteSpace() || !order.ShippingTaxFormula.IsNullOrEmptyOrWhiteSpace())
                {
                    shippingTaxDetailsButton.Visible = true;
                    shippingTaxRateLabel.Visible = shippingVATRateCalcEdit.Visible = false;
                    if (displayDetails)
                    {
                        using (SalesOrderDetailItemTaxesForm form = new SalesOrderDetailItemTaxesForm(SR.ShippingTaxDetails, order.ShippingAmountTaxList, order.ShippingTaxFormula))
                        {
                            form.ShowDialog();
                        }
                    }
                    shippingTaxDetailsButton.Enabled = true;
                }
                else
                {
                    shippingTaxDetailsButton.Visible = false;
                    shippingTaxRateLabel.Visible = shippingVATRateCalcEdit.Visible = true;
                }
            }
        }

        /// <summary>
        /// Payments the fees tax details exist.
        /// </summary>
        private void PaymentFeesTaxDetailsExist(bool displayDetails)
        {
            // Returns early with no account data, leaving the payment-fee controls as they were.
            if (_DataAccount == null)
            {
                return;
            }

            // Same pattern as the shipping check, but on the payment-fee tax list and formula of
            // the loaded order.
            DataPlugOrderEntity order = (DataPlugOrderEntity)Entity;
            if (order != null)
            {
                // When fee tax data exists the details button replaces the VAT rate label and
                // edit; otherwise the rate display is shown and the button hidden.
                if (!order.PMTFeesAmountTaxList.IsNullOrEmptyOrWhiteSpace() || !order.PMTFeesTaxFormula.IsNullOrEmptyOrWhiteSpace())
                {
                    paymentFeesTaxDetailsButton.Visible = true;
                    paymentFeesTaxLabel.Visible = paymentFeesVATRateCalcEdit.Visible = false;
                    if (displayDetails)
                    {
                        using (SalesOrderDetailItemTaxesForm form = new SalesOrderDetailItemTaxesForm(SR.PaymentFeesTaxDetails, order.PMTFeesAmountTaxList, order.PMTFeesTaxFormula))
                        {
                            form.ShowDialog();
                        }
                    }
                    paymentFeesTaxDetailsButton.Enabled = true;
                }
                else
                {
                    paymentFeesTaxDetailsButton.Visible = false;
                    paymentFeesTaxLabel.Visible = paymentFeesVATRateCalcEdit.Visible = true;
                }
            }
        }

        private void gridView2_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Both selection and focus changes re-run the checks without dialogs, so button states
            // follow the current detail line whichever way it changes.
            BundleDetailsExist(false);
            TaxDetailsExist(false);
           
        }
        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            BundleDetailsExist(false);
            TaxDetailsExist(false);
        }

        private void taxDetailButton_Click(object sender, EventArgs e)
        {
            // Opens the item tax dialog for the selected detail line when it has tax data.
            TaxDetailsExist(true);
        }

        private void shippingTaxDetailsButton_Click(object sender, EventArgs e)
        {
            // Opens the shipping tax dialog for the loaded order when it has shipping tax data.
            ShippingTaxDetailsExist(true);
        }

        private void paymentFeesTaxDetailsButton_Click(object sender, EventArgs e)
        {
            // Opens the payment-fee tax dialog for the loaded order when it has fee tax data.
            PaymentFeesTaxDetailsExist(true);
        }

        private void pagesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A negative index (no page chosen) skips the reload.
            if (pagesComboBox.SelectedIndex >= 0)
            {
                Cursor = Cursors.WaitCursor;
                // The orders table is cleared and disposed and a collection forced before the new
                // page is loaded into it.
                orderDataSet.Orders.Clear();
                orderDataSet.Orders.Dispose();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                // The query gets an offset of page index times _ItemsPerPage and a count of
                // _ItemsPerPage; e.g. index 2 with 50 per page loads rows 100 to 149.
                DataHelper.LoadDataTable(this, STRUtils.Format(cst_ReqPaginated, pagesComboBox.SelectedIndex * _ItemsPerPage, _ItemsPerPage), orderDataSet.Orders, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<string, object>("DocType", (byte)OrderDocumentTypeEnum.Booking));
                this.gridView1.MoveFirst();
                // Called by hand with gridView1 as sender so the detail panel shows the first
                // order of the new page.
                gridView1_SelectionChanged(gridView1, null);
                Cursor = Cursors.Default;
            }
        }

        private void trackingURLHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
        }

        private void orderProgressStateLogDataGridView_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base control
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
