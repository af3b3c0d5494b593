/*
 * Shows the current account's image gallery in a grid, with a search box and a preview picture box
 * beside it. On load it restores the saved grid layout and splitter position, limits grid
 * customization to tech mode, and fills the ImageGallery table with this account's rows. Selecting
 * a row reads the image entity through the application service and previews its file. The Delete
 * key or the context menu deletes the selected images through the CRUD service, then removes only
 * the rows that succeeded. Picture size mode and layout are kept in Settings, and SaveLayout is
 * public for callers outside this control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices.Services;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using DordeVel.Helpers;
using DordeVel.UI;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.DataPlug.Application.UserControls
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class ImageUserControl : OxViewUserControl
    {
        /// <summary>
        /// Entity shared by OnNewEntity and gridView1_SelectionChanged, which sets its Id from the
        /// selected row before passing it to View.
        /// </summary>
        private IDataPlugImageGalleryEntity image;
        /// <summary>
        /// AccountIDParameter is bound to the current identity's AccountId in
        /// ImageUserControl_Load, so the grid only ever holds this account's images.
        /// </summary>
        private const string cst_Req = "SELECT * FROM ImageGallery WHERE (AccountsID = @AccountIDParameter)";

        /// <summary>
        /// Search columns; oxTextBox1_TextChanged ORs them so the text can match either the file
        /// name or the name.
        /// </summary>
        private StringFiltreCol l_FileName = new StringFiltreCol("OrgFileName", "OrgFileName");
        private StringFiltreCol l_Name = new StringFiltreCol("Name", "Name");

        public ImageUserControl()
        {
            InitializeComponent();
            // Applied after InitializeComponent so the size mode saved by the menu handlers
            // replaces the designer value.
            imagePictureBox.SizeMode = Settings.Default.PictureBoxSizeMode;
            imagePictureBox.CloneImage = true;
            General.IsDynamicImages = InnerServicesHelper.DataAccount.EnableDynamicImages;
        }

        protected override object OnNewEntity(EventArgs e)
        {
            // The new entity gets a fresh category right away, so its Category is not null.
            image = new DataPlugImageGalleryEntity();
            image.Category = CategoryFactory.NewCategoryEntity();
            return image;
        }

        private void ImageUserControl_Load(object sender, EventArgs e)
        {
            // Skipped in design mode so the designer does not read layout files or query data.
            if (!DesignMode)
            {
                LoadLayout();
                // One chained assignment sets all nine options to the IsTechMode result, so
                // outside tech mode filtering, quick hide, the group panel and the column, footer
                // and group menus are all off, whatever the designer set.
                gridView1.OptionsCustomization.AllowFilter = gridView1.OptionsCustomization.AllowQuickHideColumns = gridView1.OptionsView.ShowGroupPanel = gridView1.OptionsMenu.ShowGroupSummaryEditorItem = gridView1.OptionsMenu.ShowGroupSortSummaryItems = gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = gridView1.OptionsMenu.EnableGroupPanelMenu = gridView1.OptionsMenu.EnableFooterMenu = gridView1.OptionsMenu.EnableColumnMenu = DataApplicationHelper.IsTechMode();
                DataHelper.LoadDataTable(this, cst_Req, imagesGalleryDataSet.ImageGallery, new KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId));
            }
        }

        /// <summary>
        /// Deletes the selected rows. For one row it asks with the image name. For several it asks
        /// once with the count, and a yes then applies to the rest of the batch. ID and Name are
        /// found by matching each grid column's ColumnHandle to the DataRow item index.
        /// </summary>
        private void imageGalleryDataGridView_UserDeletingRow()
        {
            List<int> lAccGallery = new List<int>();
            int[] lRowsHandle = gridView1.GetSelectedRows();
            // Set after the first yes in a batch, so later rows skip the prompt and their errors
            // are not shown.
            bool lIsToDeleteForAll = false;

            for (int i = 0; i < lRowsHandle.Length; i++)
            {
                string lImgName = null;
                int lImgId = 0;
                DataRow lRow = gridView1.GetDataRow(lRowsHandle[i]);
                if (lRow.ItemArray.Length > 0)
                {
                    for (int j = 0; j < lRow.ItemArray.Length; j++)
                    {
                        foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridView1.Columns)
                        {
                            if (gc.FieldName == "ID" && gc.ColumnHandle == j)
                            {
                                lImgId = Convert.ToInt32(lRow[j]);
                            }
                            else if (gc.FieldName.IdemTEXT("Name") && gc.ColumnHandle == j)
                            {
                                lImgName = Convert.ToString(lRow[j]); ;
                            }
                        }
                    }
                }
                // A row with no nonzero ID gets no prompt and is left in the grid.
                if (lImgId != 0)
                {
                    // Both prompts default to No (Button2), so pressing Enter does not delete.
                    if (lIsToDeleteForAll || (((lRowsHandle.Length > 1 && WFMessageBoxUtils.ShowTopMost(SR.DeleteImages.Format(lRowsHandle.Length), SR.DeleteImage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)) || (lRowsHandle.Length == 1 &&
                        WFMessageBoxUtils.ShowTopMost(SR.ConfirmDeleteImage.Format(lImgName), SR.DeleteImage, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)))
                    {
                        if (lRowsHandle.Length > 1)
                        {
                            lIsToDeleteForAll = true;
                            Cursor = Cursors.WaitCursor;
                        }
                        using (ImageGalleryCRUDServices lImgService = new ImageGalleryCRUDServices())
                        {
                            using (ITCEqualExpression lImgCrit = new ITCEqualExpression("ID", lImgId))
                            {
                                // The image is read again by ID. If none is found, nothing is
                                // deleted and the row is not added to lAccGallery, so it stays in
                                // the grid.
                                IList<IDataImageGallery> lList = lImgService.Select(lImgCrit);
                                if (lList.Count > 0)
                                {
                                    var lResult = ResetData.DeleteImage(InnerServicesHelper.Identity, lList[0], lImgService);
                                    // With a single row, the error is shown and the method returns
                                    // before any grid row is removed. In a batch the failed row is
                                    // skipped and stays in the grid.
                                    if (lResult.IsError)
                                    {
                                        if (!lIsToDeleteForAll)
                                        {
                                            WFMessageBoxUtils.ShowTopMost(lResult.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;
                                        }
                                    }
                                    else
                                        lAccGallery.Add(lRowsHandle[i]);
                                        
                                    lImgId = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A no for several rows cancels the whole batch. A no for one row only
                        // deselects it.
                        if (lRowsHandle.Length > 1)
                            return;

                        gridView1.UnselectRow(lRowsHandle[i]);
                    }
                }
            }

            // Only the rows whose delete succeeded are removed, highest handle first.
            lAccGallery.Sort();
            // Deleting from the highest handle down keeps earlier handles valid. With handles 2
            // and 5, row 5 goes first, then row 2.
            for (int i = lAccGallery.Count - 1; i >= 0; i--) gridView1.DeleteRow(lAccGallery[i]);
            // When the account has no images left, the hosting ImagesGalleryListForm, if it is the
            // direct parent, is closed.
            if (Misc.ImagesCount(InnerServicesHelper.Identity) == 0)
            {
                var gf = Parent as ImagesGalleryListForm;
                if (gf != null)
                    gf.Close();
            }

            // Resets the wait cursor set for batches; the early returns above leave before this
            // line.
            Cursor = Cursors.Default;
        }

        private void oxTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Refilters the bound table on each keystroke over OrgFileName and Name; the grid
            // follows the binding source.
            imageGalleryBindingSource.Filter = FiltreCol.OR(searchTextBox.Text, l_FileName, l_Name);
        }

        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imagePictureBox.SizeMode = PictureBoxSizeMode.Normal;
            // Each size-mode handler saves right away, so the constructor restores the choice the
            // next time the control is built.
            Settings.Default.PictureBoxSizeMode = imagePictureBox.SizeMode;
            Settings.Default.Save();
        }

        private void strechImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imagePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            Settings.Default.PictureBoxSizeMode = imagePictureBox.SizeMode;
            Settings.Default.Save();
        }

        private void autosizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imagePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            Settings.Default.PictureBoxSizeMode = imagePictureBox.SizeMode;
            Settings.Default.Save();
        }

        private void centerImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            Settings.Default.PictureBoxSizeMode = imagePictureBox.SizeMode;
            Settings.Default.Save();
        }

        private void zoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imagePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Settings.Default.PictureBoxSizeMode = imagePictureBox.SizeMode;
            Settings.Default.Save();
        }

        /// <summary>
        /// The designer checks all five items; this leaves only the item matching the saved mode
        /// checked.
        /// </summary>
        private void pictureBoxContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            zoomToolStripMenuItem.Checked = Settings.Default.PictureBoxSizeMode == PictureBoxSizeMode.Zoom;
            centerImageToolStripMenuItem.Checked = Settings.Default.PictureBoxSizeMode == PictureBoxSizeMode.CenterImage;
            autosizeToolStripMenuItem.Checked = Settings.Default.PictureBoxSizeMode == PictureBoxSizeMode.AutoSize;
            normalToolStripMenuItem.Checked = Settings.Default.PictureBoxSizeMode == PictureBoxSizeMode.Normal;
            strechImageToolStripMenuItem.Checked = Settings.Default.PictureBoxSizeMode == PictureBoxSizeMode.StretchImage;
        }

        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            GridView vue = (GridView)sender;
            // Opens the control's own delete menu at the click point on the grid.
            imageContextMenuStrip.Show(vue.GridControl, e.Point);
        }

        private void gridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GridView vue = (GridView)sender;
            if (vue.GetSelectedRows().Length > 0)
            {
                // Only the first selected row is previewed when several are selected.
                DataRow lRow = vue.GetDataRow(vue.GetSelectedRows()[0]);
                if (lRow != null && lRow.ItemArray.Length > 0)
                {
                    // Starts from a new entity for each selection before its Id is set.
                    NewEntity();
                    for (int i = 0; i < lRow.ItemArray.Length; i++)
                    {
                        foreach (DevExpress.XtraGrid.Columns.GridColumn gc in vue.Columns)
                        {
                            if (gc.FieldName == "ID" && gc.ColumnHandle == i)
                            {
                                image.Id = Convert.ToInt32(lRow[i]);
                            }
                        }
                    }
                    using (ImageGalleryApplicationService als = new ImageGalleryApplicationService())
                    {
                        // View fills the entity, including FileName, from the Id set above.
                        als.View(image, InnerServicesHelper.Identity);
                        // If the file is missing or FileName is empty, the picture box keeps the
                        // image it already shows.
                        if (!image.FileName.IsNullOrEmpty() && FilesUtils.Exists(image.FileName))
                        {
                            // lImage is disposed when the block ends; the picture box has
                            // CloneImage set to true in both the designer and the constructor.
                            using (Image lImage = Image.FromFile(image.FileName))
                            {
                                imagePictureBox.Image = lImage;
                            }
                        }
                    }
                }
            }
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                imageGalleryDataGridView_UserDeletingRow();
                // Handled stops the Delete key from being processed further once the
                // confirmation-based delete has run.
                e.Handled = true;
            }
        }

        /// <summary>
        /// GESTION DES COLONNES
        /// </summary>
        private void LoadLayout()
        {
            // The layout file is per account and per language. If it does not exist yet, the
            // designer layout stays.
            if (File.Exists(Misc.ImageLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()))) this.gridView1.RestoreLayoutFromXml(Misc.ImageLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));

            // A stored distance of 0 or less means none was saved, so the designer splitter
            // position is kept.
            if (Settings.Default.ImageListSplitterDistance > 0) splitContainer1.SplitterDistance = Settings.Default.ImageListSplitterDistance;
        }

        public void SaveLayout()
        {
            // Writes to the same account and language path that LoadLayout reads, and stores the
            // splitter distance for the next load.
            this.gridView1.SaveLayoutToXml(Misc.ImageLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Settings.Default.SoftDefaultLanguage.ToString()));
            Settings.Default.ImageListSplitterDistance = splitContainer1.SplitterDistance;
            Settings.Default.Save();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same deletion path as the Delete key in gridView1_KeyDown.
            imageGalleryDataGridView_UserDeletingRow();
        }
    }
}
