/*
 * Keeps the product detail panel in step with the row picked in the product grid, loads paged
 * product lists, saves and restores the grid layout, and writes the account number back to the
 * viewed product. Selecting a row copies its ID and ItemSKU into product, loads the related
 * prices, discount rules, sync, packaging and linked-item tables for that ID, fetches
 * currentProduct from ProductApplicationService, and then sets the tabs, labels and radio buttons
 * from product. Changing page reloads the product table and calls the selection handler directly,
 * so the detail panel follows the first row of the new page. UpdateProductAccount and the Leave
 * handler rely on currentProduct, which the selection handler sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;

using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.WinCRUDServices.Helpers;
using Ox.CommonApplicationServices;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using DordeVel.UI;
using Ox.CommonCRUDServices.Contracts;
using Ox.WinCRUDServices;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Contracts;

namespace Ox.DataPlug.Application.UserControls
{
    public partial class ProductUserControl : OxViewUserControl 
    {
        #region Methods
        /// <summary>
        /// Handles the SelectionChanged event of the gridView1 control - if view changed, all grid consequence update.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.Data.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Only the first selected row is used. With no selection, or an empty row, nothing is
            // reset and the panel keeps its previous content.
            GridView view = (GridView)sender;
            if (view.GetSelectedRows().Length > 0)
            {
                DataRow DR = view.GetDataRow(view.GetSelectedRows()[0]);
                if (DR != null && DR.ItemArray.Length > 0)
                {
                    // Called before product receives the ID and ItemSKU taken from the row, which
                    // the queries below use as their ProductID.
                    base.NewEntity();
                    // A cell is matched to a field by comparing its position in the row with each
                    // grid column's ColumnHandle. For example, if the "ID" column has handle 0,
                    // DR[0] becomes product.Id. This relies on the grid's column order matching
                    // the DataRow's columns.
                    for (int i = 0; i < DR.ItemArray.Length; i++)
                    {
                        foreach (GridColumn TableColumn in view.Columns)
                        {
                            if (TableColumn.FieldName == "ID" && TableColumn.ColumnHandle == i)
                                product.Id = Convert.ToInt32(DR[i]);
                            else if (TableColumn.FieldName == "ItemSKU" && TableColumn.ColumnHandle == i)
                                product.ItemSKU = Convert.ToString(DR[i]);
                        }
                    }

                    thumbnailPictureBox.Visible = mainPictureBox.Visible = false;
                    using (ProductApplicationService ProductService = new ProductApplicationService())
                    {
                        if (!InnerServicesHelper.DataAccount.EnableDiscountRulesFile)
                        {
                            // The Error column of the discount rules grid is hidden when the
                            // account has no discount rules file enabled.
                            discountRulesDataGridView.Columns["Error"].Visible = false;
                        }
                        
                        DataHelper.LoadDataTable(this, cst_Req_ProductPrices, productPrices._ProductPrices,
                            new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new KeyValuePair<string, object>("ProductID", product.Id));

                        DataHelper.LoadDataTable(this, cst_Req_DiscountRules, _discountRulesDataTable,
                            new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new KeyValuePair<string, object>("ProductID", product.Id));

                        // Unlike the other queries, this one is filtered by table name instead of
                        // the selected product.
                        DataHelper.LoadDataTable(this, cst_Req_SyncProducts, _syncProductsDataTable,
                            new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new KeyValuePair<string, object>("TableName", "Products"));

                        try
                        {
                            // The packaging index table is cleared first, so a product with no
                            // prices, or a failed query, leaves it empty and the tab check below
                            // removes the packaging tab.
                            if (_productPricePackagingDataTable != null)
                                _productPricePackagingDataTable.Clear();
                            if (productPrices._ProductPrices != null && productPrices._ProductPrices.Rows.Count > 0)
                            {
                                DataHelper.LoadDataTable(this, cst_Req_ProductPriceIndexPackaging, _productPricePackagingDataTable,
                                    new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                                    new KeyValuePair<string, object>("ProductID", product.Id));

                                if (_productPricePackagingDataTable != null && _productPricePackagingDataTable.Rows.Count > 0)
                                {

                                    int packagingNumber;
                                    try
                                    {
                                        // The first cell of the first row picks which price row
                                        // the packaging belongs to. Any value outside 1 to 10, or
                                        // one that can't be converted, falls back to 1. For
                                        // example, a value of 3 selects _ProductPrices[2].
                                        packagingNumber = Convert.ToInt32(_productPricePackagingDataTable.Rows[0].ItemArray[0].ToString());
                                        if (packagingNumber > 10 || packagingNumber < 1)
                                        {
                                            packagingNumber = 1;
                                        }
                                    }
                                    catch
                                    {
                                        packagingNumber = 1;
                                    }

                                    DataHelper.LoadDataTable(this, cst_Req_ProductPackaging, _productPackagingDataTable,
                                        new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                                        new KeyValuePair<string, object>("ProductID", product.Id),
                                        new KeyValuePair<string, object>("ProductPriceID", productPrices._ProductPrices[packagingNumber - 1].ID));
                                }
                            }
                        }
                        catch
                        {
                        }

                        DataHelper.LoadDataTable(this, cst_Req_ProductLinkedItem, _productLinkedItemDataTable,
                            new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId),
                            new KeyValuePair<string, object>("ProductID", product.Id));

                        // The packaging tab is removed only when the packaging table is empty; it
                        // is cleared before loading, so a skipped query leaves it empty.
                        if (_productPricePackagingDataTable != null && _productPricePackagingDataTable.Rows.Count == 0)
                        {
                            itemTabControl.TabPages.Remove(packagingTabPage);
                        }
                        else
                        {
                            if (!itemTabControl.TabPages.Contains(packagingTabPage))
                            {
                                // Re-inserted as the third tab when a product with packaging
                                // follows one without it.
                                itemTabControl.TabPages.Insert(2, packagingTabPage);
                            }
                            RefreshProductPackagingPricestabControl();
                            // Focus goes back to the grid after the packaging tab is rebuilt.
                            view.Focus();
                        }

                        discountRulesDataGridView.Refresh();

                        // currentProduct is the service's view of the selected product. The
                        // account-number methods below cast it to DataProduct and update it.
                        currentProduct = ProductService.View(product, InnerServicesHelper.Identity).Data;

                        ProductTaxAmountDataTable(currentProduct.AmountTaxList);
                        // The tax amount grid is rebound to the table built from
                        // currentProduct.AmountTaxList.
                        gridTaxAmountControl.DataSource = _ProductTaxAmountDataTable;

                        DisplayMainThumbnail();
                        DisplayAdditionalImage(-1);
                        DisplayOptionTypeName();
                        
                        var appName = InnerServicesHelper.GetAppIDName(product.AppID, false);
                        // The external reference tab keeps its previous caption when no app name
                        // is found for product.AppID.
                        if (!String.IsNullOrEmpty(appName))
                            externalReferenceTabPage.Text = appName;

                        if (!product.UpdatedByAppID.IsNullOrEmptyOrWhiteSpace())
                        {
                            lastUpdatePerformedbyLabel.Visible = lastUpdatePerformedbyTextBox.Visible = true;
                            lastUpdatePerformedbyTextBox.Text = InnerServicesHelper.GetAppIDName(product.UpdatedByAppID, false);
                        }
                        else
                            lastUpdatePerformedbyLabel.Visible = lastUpdatePerformedbyTextBox.Visible = false;

                        // The stock label is changed only when linked items exist. Otherwise it
                        // keeps its visibility from the previously selected product.
                        if (_productLinkedToItemExistInDB != null && _productLinkedToItemExistInDB.Rows.Count > 0)
                        {
                            stockInfosLabel.Visible = ProductService.GetLinkedProductStock(product, InnerServicesHelper.Identity);
                        }
                    }

                    // Refresh DataBindings to Refresh componennt value 
                    base.RefreshBinding();

                    // The rich text boxes are filled directly from product after the binding
                    // refresh.
                    descriptionRichTextBox.Text = product.Description;
                    detailedDescriptionRichTextBox.Text = product.LongDescription;
                    // The external option codes and the pack ID are shown only when AppID equals
                    // this exact string.
                    externalItemOption1Code.Visible = externalItemOption1CodeTextBox.Visible = externalItemOption2Code.Visible = externalItemOption2CodeTextBox.Visible = itemPackIDTextBox.Visible = itemPackIDLabel.Visible = (product.AppID == "YOUR_CONNECTOR_APP_ID");

                    highlightTypeTextBox.Text = "";
                    // HighlightType values 1 to 3 map to first, second and third place. Any other
                    // value leaves the box empty.
                    if (product.HighlightType == 1)
                        highlightTypeTextBox.Text = SR.FirstPlace;
                    else if (product.HighlightType == 2)
                        highlightTypeTextBox.Text = SR.SecondPlace;
                    else if (product.HighlightType == 3)
                        highlightTypeTextBox.Text = SR.ThirdPlace;

                    stateLabel.Visible = true;
                    visibleCheckBox.Visible = false;

                    stateLabel.Text = SR.ItemVisibility;
                    // States 3, 1 and 2 show their own label text. Any other state with a non-null
                    // Visible value swaps the label for the visibility checkbox. With a null
                    // Visible value, the label keeps the generic ItemVisibility text.
                    if (product.State == 3)
                        stateLabel.Text = SR.StateHide;
                    else if (product.State == 1)
                        stateLabel.Text = SR.StatePublishElementComplete;
                    else if (product.State == 2)
                        stateLabel.Text = SR.StatePublishInPreview;
                    else if(product.Visible != null)
                    {
                        stateLabel.Visible = false;
                        visibleCheckBox.Visible = true;
                    }

                    // The first reason is checked by default. SaleIfOutOfStockScenario values 1 to
                    // 3 select reasons 2 to 4. Null or any other value keeps the first reason.
                    unavailabilityReason1RadioButton.Checked = true;
                    if (product.SaleIfOutOfStockScenario != null)
                    {
                        switch ((int)product.SaleIfOutOfStockScenario)
                        {
                            
                            case 1:
                                unavailabilityReason2RadioButton.Checked = true;
                                break;
                            case 2:
                                unavailabilityReason3RadioButton.Checked = true;
                                break;
                            case 3:
                                unavailabilityReason4RadioButton.Checked = true;
                                break;
                        }
                    }
                }
            }
        }

        private void accountNoTextBox_Leave(object sender, EventArgs e)
        {
            // The product is written back only when the text differs from the stored
            // AccountNumber, so leaving the box unchanged sends no update.
            if (currentProduct != null && accountNoTextBox.Text != ((DataProduct)currentProduct).AccountNumber)
                UpdateProductAccount();
        }

        /// <summary>
        /// Copies the account number text into currentProduct and persists it through
        /// ProductApplicationService. It does nothing until a product has been viewed.
        /// </summary>
        internal void UpdateProductAccount()
        {
            if (currentProduct != null)
            {
                using (ProductApplicationService ProductService = new ProductApplicationService())
                {
                    ((DataProduct)currentProduct).AccountNumber = accountNoTextBox.Text;
                    ProductService.Update(currentProduct);
                }
            }
        }

        private void LoadLayout()
        {
            // The layout file path depends on the account and the default language, so each
            // combination restores its own grid layout.
            if (File.Exists(Misc.ProductLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString())))
            {
                gridView1.RestoreLayoutFromXml(Misc.ProductLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }

            // A stored distance of zero or less keeps the splitter at its designer position.
            if (Properties.Settings.Default.ProductListSplitterDistance > 0)
            {
                splitContainer1.SplitterDistance = Properties.Settings.Default.ProductListSplitterDistance;
            }

            if (_DataAccount != null)
            {
                // Eco-tax and tax country controls are shown for every tax engine version except
                // 1. When _DataAccount is null, their visibility is left unchanged.
                ecoTaxLabel.Visible = ecoTaxCalcEdit.Visible = taxCountryISOCodeLabel.Visible = taxCountryISOCodeTextBox.Visible = _DataAccount.TaxEngineVersion != 1;
            }
        }

        public void SaveLayout()
        {
            // Uses the same path that LoadLayout reads, so a saved layout is restored for the same
            // account and language.
            gridView1.SaveLayoutToXml(Misc.ProductLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            
            Properties.Settings.Default.ProductListSplitterDistance = splitContainer1.SplitterDistance;
            // Saving settings persists the splitter distance that LoadLayout applies.
            Properties.Settings.Default.Save();
        }

        private void pagesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means no page is selected, and nothing is reloaded.
            if (pagesComboBox.SelectedIndex >= 0)
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                productDataSet.Products.Clear();
                productDataSet.Products.Dispose();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                // The offset is the page index times the page size. For example, index 2 with 50
                // items per page loads 50 rows starting at row 100.
                DataHelper.LoadDataTable(this, STRUtils.Format(cst_ReqPaginated, pagesComboBox.SelectedIndex * _ItemsPerPage, _ItemsPerPage), productDataSet.Products, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));
                gridView1.MoveFirst();
                // Called directly with null event args, which the handler doesn't use, so the
                // detail panel shows the first row of the new page.
                gridView1_SelectionChanged(gridView1, null);
                Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is null when the designer added
            // none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
