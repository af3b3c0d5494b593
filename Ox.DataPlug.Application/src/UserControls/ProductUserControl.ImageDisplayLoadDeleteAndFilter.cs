/*
 * Shows a product's images and manages the product list grid inside the product user control. The
 * main and small images, and up to ten additional images, are loaded from paths given by the image
 * gallery service into picture boxes, and images that get replaced are disposed. On load, products
 * are read into `productDataSet`, one page at a time when the database is local and large, and
 * grid menus are enabled only in tech mode. Selected grid rows are deleted through the product
 * CRUD service after confirmation. `productsBindingSource.Filter` is rebuilt from the search text,
 * the "to transfer" check box, the need-to-update flag columns and discount rules that still need
 * uploading.
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.Services;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices.Helpers;
using OxConnectorEntity;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
namespace Ox.DataPlug.Application.UserControls
{
    public partial class ProductUserControl : OxViewUserControl
    {
        #region Methodes privées
        /// <summary>
        /// Loads the big and small image files named on `product` into the two boxes, with a
        /// placeholder resource when a named file is missing. Each box is emptied when its file
        /// name is empty. The finally block disposes every image that did not end up in a box, so
        /// no bitmap leaks even when loading fails.
        /// </summary>
        private void DisplayMainThumbnail()
        {

            System.Drawing.Image mainPicture = null;
            System.Drawing.Image smallPicture = null;
            // The images the boxes showed before are freed once they are replaced.
            System.Drawing.Image previousMainPicture = mainPictureBox.Image;
            System.Drawing.Image previousSmallPicture = thumbnailPictureBox.Image;
            try
            {
                // The service is only used to turn a stored file name into a full path. It is
                // disposed before the boxes are updated.
                using (Ox.WinApplicationServices.Services.ImageGalleryApplicationService imageGalService = new Ox.WinApplicationServices.Services.ImageGalleryApplicationService())
                {
                    if (!product.BigImgFileName.IsNullOrEmpty())
                    {
                        // The tooltip shows the stored file name, not the full path.
                        ToolTip toolTipMain = new ToolTip();
                        toolTipMain.SetToolTip(mainPictureBox, product.BigImgFileName);
                        // The path is resolved once for the existence check and again for loading.
                        // `Image.FromFile` keeps the file locked until the image is disposed,
                        // which is why replaced images are freed below.
                        if (File.Exists(imageGalService.ImageFromProduct(InnerServicesHelper.Identity, product.BigImgFileName)))
                            mainPicture = System.Drawing.Image.FromFile(imageGalService.ImageFromProduct(InnerServicesHelper.Identity, product.BigImgFileName));
                        else
                            mainPicture = Ox.DataPlug.Application.Properties.Resources.Picturex48;
                    }


                    if (!product.SmallImgFileName.IsNullOrEmpty())
                    {
                        ToolTip toolTipThumb = new ToolTip();
                        toolTipThumb.SetToolTip(thumbnailPictureBox, product.SmallImgFileName);
                        if (File.Exists(imageGalService.ImageFromProduct(InnerServicesHelper.Identity, product.SmallImgFileName)))
                            smallPicture = System.Drawing.Image.FromFile(imageGalService.ImageFromProduct(InnerServicesHelper.Identity, product.SmallImgFileName));
                        else
                            smallPicture = Ox.DataPlug.Application.Properties.Resources.Picturex48;
                    }
                }
               
                mainPictureBox.Image = mainPicture;
                mainPictureBox.Visible = mainPicture != null;
                thumbnailPictureBox.Image = smallPicture;

                // Thumbnail visibility is only updated when dynamic images are off. Otherwise it
                // stays as the load handler set it, which is hidden.
                if (InnerServicesHelper.DataAccount.EnableDynamicImages == false)
                {
                    thumbnailPictureBox.Visible = smallPicture != null;
                }
            }
            finally
            {
                // If an exception is thrown before the boxes are assigned, the newly loaded images
                // are not in the boxes and are disposed here. The previous images are still shown
                // and are kept. After a normal run, the previous images are disposed only when the
                // box now holds a different object.
                if (mainPictureBox.Image != mainPicture)
                    ClassUtils.FreeAndNull(ref mainPicture);
                if (thumbnailPictureBox.Image != smallPicture)
                    ClassUtils.FreeAndNull(ref smallPicture);
                if (mainPictureBox.Image != previousMainPicture)
                    ClassUtils.FreeAndNull(ref previousMainPicture);
                if (thumbnailPictureBox.Image != previousSmallPicture)
                    ClassUtils.FreeAndNull(ref previousSmallPicture);
            }
        }
        /// <summary>
        /// Fills one additional-image slot from `product.ImagesList[imageIndex]`, using the
        /// `thumbnail`, `main` and `zoom` flags in that order. The first enabled kind whose file
        /// name is not empty wins. The slot's context menu is enabled only when a real file was
        /// loaded, not the placeholder.
        /// </summary>
        private void DisplayEachAdditionnalImage(Ox.WinApplicationServices.Services.ImageGalleryApplicationService imageGalleryApplicationService, int imageIndex, OxPictureBox imagePictureBox, ContextMenuStrip contextMenuStrip)
        {
            // The slot starts hidden and its menu disabled. It stays that way when the index is
            // past the list, for example index 5 with 3 images. In that case the old image is left
            // in the hidden box.
            contextMenuStrip.Enabled = imagePictureBox.Visible = false;
            // For a non-negative index, `imageIndex < Length` already implies a non-empty list.
            if (product.ImagesList.Length > 0 && imageIndex < product.ImagesList.Length)
            {
                Image image = null;
                // The image the slot showed before is freed once it is replaced.
                Image previousImage = imagePictureBox.Image;
                try
                {
                    // Each branch assigns the box and returns at once. The finally block still
                    // runs and disposes the previous image.
                    if (thumbnail && !product.ImagesList[imageIndex].ThumbnailImgFileName.IsNullOrEmpty())
                    {
                        ToolTip toolTip = new ToolTip();
                        toolTip.SetToolTip(imagePictureBox, product.ImagesList[imageIndex].ThumbnailImgFileName);
                        imagePictureBox.Visible = true;
                        if (File.Exists(imageGalleryApplicationService.ImageFromProduct(InnerServicesHelper.Identity, product.ImagesList[imageIndex].ThumbnailImgFileName)))
                        {
                            image = System.Drawing.Image.FromFile(imageGalleryApplicationService.ImageFromProduct(InnerServicesHelper.Identity, product.ImagesList[imageIndex].ThumbnailImgFileName));
                            contextMenuStrip.Enabled = true;
                        }
                        else
                            image = Ox.DataPlug.Application.Properties.Resources.Picturex48;
                        imagePictureBox.Image = image;
                        return;
                    }
                    if (main && !product.ImagesList[imageIndex].ImgFileName.IsNullOrEmpty())
                    {
                        ToolTip toolTip = new ToolTip();
                        toolTip.SetToolTip(imagePictureBox, product.ImagesList[imageIndex].ImgFileName);
                        imagePictureBox.Visible = true;
                        if (File.Exists(imageGalleryApplicationService.ImageFromProduct(InnerServicesHelper.Identity, product.ImagesList[imageIndex].ImgFileName)))
                        {
                            image = System.Drawing.Image.FromFile(imageGalleryApplicationService.ImageFromProduct(InnerServicesHelper.Identity, product.ImagesList[imageIndex].ImgFileName));
                            contextMenuStrip.Enabled = true;
                        }
                        else
                            image = Ox.DataPlug.Application.Properties.Resources.Picturex48;
                        imagePictureBox.Image = image;
                        return;
                    }
                    if (zoom && !product.ImagesList[imageIndex].ZoomImgFileName.IsNullOrEmpty())
                    {
                        ToolTip toolTip = new ToolTip();
                        toolTip.SetToolTip(imagePictureBox, product.ImagesList[imageIndex].ZoomImgFileName);
                        imagePictureBox.Visible = true;
                        if (File.Exists(imageGalleryApplicationService.ImageFromProduct(InnerServicesHelper.Identity, product.ImagesList[imageIndex].ZoomImgFileName)))
                        {
                            image = System.Drawing.Image.FromFile(imageGalleryApplicationService.ImageFromProduct(InnerServicesHelper.Identity, product.ImagesList[imageIndex].ZoomImgFileName));
                            contextMenuStrip.Enabled = true;
                        }
                        else
                            image = Ox.DataPlug.Application.Properties.Resources.Picturex48;
                        imagePictureBox.Image = image;
                        return;
                    }
                    // No enabled kind has a file name, so the slot is hidden. `image` is null and
                    // the box keeps its previous image, which the finally block therefore does not
                    // dispose.
                    contextMenuStrip.Enabled = imagePictureBox.Visible = false;
                }
                finally
                {

                    // This is the same cleanup rule as in `DisplayMainThumbnail`: whatever is not
                    // shown in the box after this call is disposed.
                    if (imagePictureBox.Image != image)
                        ClassUtils.FreeAndNull(ref image);
                    if (imagePictureBox.Image != previousImage)
                        ClassUtils.FreeAndNull(ref previousImage);
                }
            }
        }
        /// <summary>
        /// Refreshes additional-image slots through one shared gallery service. An index of -1
        /// refreshes all ten slots, 0 to 9 refreshes that slot only, and any other value refreshes
        /// none.
        /// </summary>
        private void DisplayAdditionalImage(int imageIndex)
        {
            this.Cursor = Cursors.WaitCursor;
            using (Ox.WinApplicationServices.Services.ImageGalleryApplicationService imageGalleryApplicationService = new Ox.WinApplicationServices.Services.ImageGalleryApplicationService())
            {
                // Slot n is bound to `image(n+1)PictureBox` and its context menu. The list index
                // and the control number differ by one.
                if (imageIndex == -1 || imageIndex == 0)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 0, image1PictureBox, image1ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 1)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 1, image2PictureBox, image2ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 2)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 2, image3PictureBox, image3ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 3)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 3, image4PictureBox, image4ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 4)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 4, image5PictureBox, image5ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 5)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 5, image6PictureBox, image6ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 6)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 6, image7PictureBox, image7ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 7)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 7, image8PictureBox, image8ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 8)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 8, image9PictureBox, image9ContextMenuStrip);
                if (imageIndex == -1 || imageIndex == 9)
                    DisplayEachAdditionnalImage(imageGalleryApplicationService, 9, image10PictureBox, image10ContextMenuStrip);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion



        #region Events du contrôle

        /// <summary>
        /// Design-time loading is skipped so that no database or service calls run in the designer.
        /// The layout, tab and column setup after the `if` still runs.
        /// </summary>
        private void ProductUserControl_Load_1(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The result is cached in a field for use elsewhere in the control.
                _productLinkedToItemExistInDB = InnerProductHelper.ProductLinkedToItemExistInDB(InnerServicesHelper.Identity);


                LoadLayout();

                // Constraints are turned off because a page holds only part of the products and
                // the dataset may hold other tables that are not filled.
                productDataSet.EnforceConstraints = false;
                int productCount = WinCRUDServices.Helpers.Misc.ProductsCount(InnerServicesHelper.Identity, null);
                // Paging is used only for a local database holding more than `_ItemsPerPage`
                // products. The first page is read with offset 0 through `cst_ReqPaginated`.
                if (DataHelper.IsLocalDB && productCount > _ItemsPerPage)
                {
                    DataHelper.LoadDataTable(this, STRUtils.Format(cst_ReqPaginated, 0, _ItemsPerPage), productDataSet.Products, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));

                    // The page count rounds up. For example, 250 products at 100 per page gives 2
                    // full pages plus a remainder of 50, so 3 pages.
                    int nbPages = productCount / _ItemsPerPage;
                    if ((productCount % _ItemsPerPage) > 0)
                        nbPages = nbPages+1;
                    for (int i=1;i<=nbPages;i++)
                        pagesComboBox.Items.Add(STRUtils.Format("Page {0}", i));
                    pageLabel.Visible = pagesComboBox.Visible = true;
                    // The handler is detached while page 1 is selected, so the page just loaded is
                    // not loaded a second time.
                    pagesComboBox.SelectedIndexChanged -= new System.EventHandler(this.pagesComboBox_SelectedIndexChanged);
                    pagesComboBox.SelectedIndex = 0;
                    pagesComboBox.SelectedIndexChanged += new System.EventHandler(this.pagesComboBox_SelectedIndexChanged);
                }
                else
                {
                    DataHelper.LoadDataTable(this, ProductUserControl.cst_Req, productDataSet.Products, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));
                }
                // This chained assignment gives every one of these grid options the single value
                // returned by `IsTechMode()`.
                gridView1.OptionsMenu.EnableFooterMenu = gridTaxAmountView.OptionsMenu.EnableFooterMenu = gridView1.OptionsView.ShowGroupPanel = gridTaxAmountView.OptionsView.ShowGroupPanel =
                gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = gridTaxAmountView.OptionsMenu.ShowDateTimeGroupIntervalItems =
                gridView1.OptionsMenu.ShowGroupSortSummaryItems = gridTaxAmountView.OptionsMenu.ShowGroupSortSummaryItems =
                gridView1.OptionsMenu.ShowGroupSummaryEditorItem = gridTaxAmountView.OptionsMenu.ShowGroupSummaryEditorItem =
                gridView1.OptionsMenu.EnableGroupPanelMenu =
                gridTaxAmountView.OptionsMenu.EnableGroupPanelMenu =
                gridView1.OptionsMenu.EnableColumnMenu = gridTaxAmountView.OptionsMenu.EnableColumnMenu =
                gridView1.OptionsCustomization.AllowFilter = gridTaxAmountView.OptionsCustomization.AllowFilter =
                gridView1.OptionsCustomization.AllowQuickHideColumns = gridTaxAmountView.OptionsCustomization.AllowQuickHideColumns = CommonApplicationServices.Helper.DataApplicationHelper.IsTechMode();
            }

            // The accounting tab is always removed.
            itemTabControl.TabPages.Remove(accountingTabPage);

            // The per-row tax rate column is hidden whenever a tax engine version other than 0 is
            // set.
            if (_DataAccount != null && _DataAccount.TaxEngineVersion != 0)
            {
                pricesDataGridView.Columns["taxRateValueDataGridViewTextBoxColumn"].Visible = false;
            }
            
            this.Cursor = Cursors.Default;
            productContextMenuStrip.Enabled = _EnableContextMenu;

            // All thumbnail controls and the three image-kind radio buttons are shown only when
            // dynamic images are off.
            thumbnailLabel.Visible = thumbnailPictureBox.Visible = thumbnailRadioButton.Visible = mainRadioButton.Visible = zoomRadioButton.Visible = !InnerServicesHelper.DataAccount.EnableDynamicImages;
        }

        /// <summary>
        /// Deletes the selected grid rows one by one through the product CRUD service. Row handles
        /// that were deleted successfully are collected in `lstRow`. The finally block removes them
        /// from the grid and closes the parent list form once no products remain, including after
        /// an early return.
        /// </summary>
        private void productDataGridView_UserDeletingRow()
        {
            List<int> lstRow = new List<int>();
            // Row handles are read once at the start. Grid rows are not removed until the finally
            // block, so these handles stay valid throughout the loop.
            int[] _index = gridView1.GetSelectedRows();
            bool boolAll = false;
            try
            {
                for (int i = 0; i < _index.Length; i++)
                {
                    int ID = 0;
                    string itemSKU = null;
                    DataRow currentRow = gridView1.GetDataRow(_index[i]);
                    if (currentRow.ItemArray.Length > 0)
                    {
                        // For each cell index, the loop finds the column whose handle equals it,
                        // reading `ID` and, ignoring case, `ItemSKU`. The scan stops at the first
                        // index after 0 at which a non-blank SKU has been read.
                        for (int cpt = 0; cpt < currentRow.ItemArray.Length; cpt++)
                        {
                            foreach (DevExpress.XtraGrid.Columns.GridColumn column in gridView1.Columns)
                            {
                                if (column.FieldName == "ID" && column.ColumnHandle == cpt)
                                {
                                    ID = Convert.ToInt32(currentRow[cpt]);
                                }
                                else if (STRUtils.IdemTEXT(column.FieldName, "ItemSKU") && column.ColumnHandle == cpt)
                                {
                                    itemSKU = Convert.ToString(currentRow[cpt]);
                                }

                            }
                            if (cpt != 0 && !STRUtils.IsNullOrEmptyOrWhiteSpace(itemSKU))
                                break;
                        }
                        // A row whose ID is 0 is skipped without a prompt.
                        if (ID != 0)
                        {
                            // With several rows selected, the count prompt is shown once. For
                            // example, with 3 rows, Yes sets `boolAll` so the next rows skip it,
                            // and No returns with nothing deleted. A single row is confirmed by
                            // its SKU, and No only unselects it.
                            if (boolAll || (_index.Length > 1 && WFMessageBoxUtils.ShowTopMost(STRUtils.Format(SR.DeleteProducts, _index.Length), SR.DeleteProduct, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes
                                                || (_index.Length == 1 && (WFMessageBoxUtils.ShowTopMost(STRUtils.Format(SR.ConfirmDeleteProduct, itemSKU), SR.DeleteProduct, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))))
                            {
                                if (_index.Length > 1)
                                {
                                    boolAll = true;
                                    this.Cursor = Cursors.WaitCursor;
                                }
                                using (Ox.WinCRUDServices.Services.ProductCRUDService productCrudService = new Ox.WinCRUDServices.Services.ProductCRUDService())
                                {
                                    IDataProduct dataProduct = productCrudService.NewDataProduct(InnerServicesHelper.Identity);
                                    dataProduct.Id = ID;
                                    // The last argument is true when `ProductLinkedToERPExistInDB`
                                    // returns a non-null value.
                                    IDataResult<int> result = InnerProductHelper.DeleteProduct(InnerServicesHelper.Identity, dataProduct, productCrudService, InnerProductHelper.ProductLinkedToERPExistInDB(InnerServicesHelper.Identity) != null);
                                    // The first failure stops the whole pass. The failing row is
                                    // unselected before returning, and the finally block removes
                                    // only the rows already deleted.
                                    if (result.IsError)
                                    {
                                        System.Windows.Forms.MessageBox.Show(result.ErrorDetails, Resources.SR.ApplicationIsActif_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        gridView1.UnselectRow(_index[i]);
                                        return;
                                    }
                                    // Each successful deletion makes the finally block remove its
                                    // row from the grid.
                                    lstRow.Add(_index[i]);
                                    ID = 0;
                                }
                            }
                            else if (_index.Length > 1)
                                return;
                            else
                                gridView1.UnselectRow(_index[i]);
                        }
                    }
                }
            }
            finally
            {
                if (lstRow.Count > 0)
                {
                    // Handles are deleted from highest to lowest, so removing a row never shifts
                    // the handles still waiting to be removed.
                    lstRow.Sort();
                    for (int i = lstRow.Count - 1; i >= 0; i--)
                        gridView1.DeleteRow(lstRow[i]);
                }
                // Products are recounted through the service rather than from the grid, so a paged
                // or filtered grid cannot hide products that remain.
                if (WinCRUDServices.Helpers.Misc.ProductsCount(InnerServicesHelper.Identity, null) == 0)
                {
                    ProductListForm _productListForm = this.Parent as ProductListForm;
                    if (_productListForm != null)
                        _productListForm.Close();
                }
                this.Cursor = Cursors.Default;


            }
        }

        /// <summary>
        /// The Delete key runs the same deletion as the context menu. The key is marked handled so
        /// it is not processed further.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                productDataGridView_UserDeletingRow();
                e.Handled = true;
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            productDataGridView_UserDeletingRow();
        }

        /// <summary>
        /// Matches the search text against SKU, name, descriptions and the first category. Text
        /// made only of digits also matches the two Ox ID columns.
        /// </summary>
        private string requestProductToList()
        {
            string requestFilter =  "";
            if (STRUtils.IsOnlyNumber(searchTextBox.Text))
                requestFilter = FiltreCol.OR(searchTextBox.Text, l_ItemSKU, l_Name, l_Description, l_LongDescription, l_Category1,l_OxID, l_OxParentID);
            else
                requestFilter = FiltreCol.OR(searchTextBox.Text, l_ItemSKU, l_Name, l_Description, l_LongDescription, l_Category1);
    
            return requestFilter;
        }
        /// <summary>
        /// Matches rows where any of the need-to-update flag columns equals "1".
        /// </summary>
        private string requestProductToListToUpdate()
        {
            return FiltreCol.OR("1", l_BundlesNeedToUpdate, l_FacetsNeedToUpdate, l_RemoteURLNeedToUpdate, l_RelatedItemsNeedToUpdate, l_RelatedItemOfNeedToUpdate, l_LowerEndItemsNeedToUpdate, l_HigherEndItemsNeedToUpdate);
        }

        /// <summary>
        /// Rebuilds the binding-source filter for four cases. Search text with the check box
        /// checked gives (search) AND (updates OR other sources). The check box alone gives the OR
        /// chain only. Search text alone gives the search filter. With neither, the filter is
        /// removed.
        /// </summary>
        private void displayFilterProducts(object sender, EventArgs eargs)
        {
            try
            {
                if (!string.IsNullOrEmpty(searchTextBox.Text)
                    && filterTransfertProductCheckBox.Checked)
                {
                    string requestUpdate = requestProductToListToUpdate();
                    string requestFilter = requestProductToList();
                    // Each of these helpers may return null or an empty string. That source is
                    // then left out of the OR chain.
                    string requestTransfert = this.RequestProductToTransfert();
                    string itemByDiscountRuleSQL = this.displayDiscountRulesItemsToUpdate();
                    string itemPackagingSQL = this.displayProductPackagingToUpdate();
                    string itemLinkedSQL = this.displayProductLinkedItemToUpdate();

                    System.Text.StringBuilder query = new System.Text.StringBuilder("(" + requestFilter + ") AND (" + requestUpdate);
                    if (!string.IsNullOrEmpty(itemByDiscountRuleSQL))
                        query.Append(" OR " + itemByDiscountRuleSQL);

                    if (!string.IsNullOrEmpty(itemPackagingSQL))
                        query.Append(" OR " + itemPackagingSQL);

                    if (!string.IsNullOrEmpty(itemLinkedSQL))
                        query.Append(" OR " + itemLinkedSQL);

                    if (!string.IsNullOrEmpty(requestTransfert))
                        query.Append(" OR " + requestTransfert);

                    query.Append(")");

                    this.productsBindingSource.Filter = query.ToString();
                }
                else if (filterTransfertProductCheckBox.Checked && string.IsNullOrEmpty(searchTextBox.Text))
                {
                    string requestUpdate = requestProductToListToUpdate();
                    string requestTransfert = this.RequestProductToTransfert();
                    string itemByDiscountRuleSQL = this.displayDiscountRulesItemsToUpdate();
                    string itemPackagingSQL = this.displayProductPackagingToUpdate();
                    string itemLinkedSQL = this.displayProductLinkedItemToUpdate();

                    System.Text.StringBuilder query = new System.Text.StringBuilder(requestUpdate);
                    if (!string.IsNullOrEmpty(itemByDiscountRuleSQL))
                        query.Append(" OR " + itemByDiscountRuleSQL);

                    if (!string.IsNullOrEmpty(itemPackagingSQL))
                        query.Append(" OR " + itemPackagingSQL);

                    if (!string.IsNullOrEmpty(itemLinkedSQL))
                        query.Append(" OR " + itemLinkedSQL);

                    if (!string.IsNullOrEmpty(requestTransfert))
                        query.Append(" OR " + requestTransfert);

                    this.productsBindingSource.Filter = query.ToString();
                }
                else if (!String.IsNullOrEmpty(searchTextBox.Text))
                {
                    string requestFilter = requestProductToList();
                    this.productsBindingSource.Filter = requestFilter;
                }
                else
                {
                    productsBindingSource.RemoveFilter();
                }
            }
            catch (System.Exception e)
            {
                WFMessageBoxUtils.ShowTopMost(e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The grid moves to the first row and the selection handler is called directly, with
            // null event arguments, so detail panes follow the newly filtered rows.
            gridView1.MoveFirst();
            this.gridView1_SelectionChanged(gridView1, null);
        }

        /// <summary>
        /// Builds a filter on `l_ItemId` for products that have a discount rule still to send. Such
        /// a rule has a price index and a product, no user, and is either not uploaded or inactive.
        /// It returns null when there is no such rule.
        /// </summary>
        private string displayDiscountRulesItemsToUpdate()
        {
            List<string> lstProductID = new List<string>();
            using (Ox.WinCRUDServices.Services.DiscountRulesCRUDService discountRulesCrudService = new Ox.WinCRUDServices.Services.DiscountRulesCRUDService())
            {
                using (ITCAndJunction conditions = new ITCAndJunction(
                  new ITCNotNullExpression("PriceIndex")
                  , new ITCNotNullExpression("ProductID")
                  , new ITCNullExpression("UserID")
                  ))
                {
                    ITCOrJunction junction = new ITCOrJunction(
                       new ITCNullExpression("Uploaded")
                       , new ITCEqualExpression("Active", false)
                       );
                    // The OR group is added as one condition, so the result reads as three AND
                    // conditions plus (Uploaded null OR Active false).
                    conditions.Add(junction);
                    IList<IDataDiscountRules> lstDiscountRulesUpdated = discountRulesCrudService.Select(InnerServicesHelper.Identity, conditions);
                    if (CollectionUtils.IsElementListe(lstDiscountRulesUpdated))
                    {
                        // A single rule gives an equality test. Several rules give a de-duplicated
                        // IN list; for example, rules for products 12, 12 and 40 give `IN ('12',
                        // '40')`.
                        if (lstDiscountRulesUpdated.Count == 1)
                            return l_ItemId + @" = '" + lstDiscountRulesUpdated[0].ProductID + "'";
                        foreach (IDataDiscountRules discountRules in lstDiscountRulesUpdated)
                        {
                            if (!lstProductID.Contains("'" + discountRules.ProductID + "'"))
                                lstProductID.Add("'" + discountRules.ProductID + "'");
                        }
                        return l_ItemId + " IN (" + string.Join(", ", lstProductID.ToArray()) + ")";
                    }
                }
            }
            return null;
        }
        #endregion

    }
}
