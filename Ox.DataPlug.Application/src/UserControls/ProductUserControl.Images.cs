/*
 * Manages the images of the product shown in this control and builds condition strings that pick
 * out products waiting to be sent. Menu handlers for ten image slots pass a zero-based index (0 to
 * 9) into one of four shared routines, which rotate, retransform, promote or delete the image at
 * that position in this.product.ImagesList. Rotation and transformation rewrite image files
 * through ImageGalleryApplicationService. Promotion and deletion save the whole product record
 * through ProductApplicationService, filtered on its ID. Each routine then redraws through
 * DisplayAdditionalImage or DisplayMainThumbnail, and the thumbnail, main and zoom flags set by
 * three radio buttons decide which file variant Transformation edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DordeVel.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices.Services;
using Ox.WinCRUDServices.Services;
using Ox.Sys.OxServices.Contracts;
using Ox.DataPlug.Application.Classes;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using WFMessageBoxUtils = DordeVel.Helpers.WFMessageBoxUtils;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Forms;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.OxDrawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.DXErrorProvider;
using Ox.WinCRUDServices;

namespace Ox.DataPlug.Application.UserControls
{
    public partial class ProductUserControl : DordeVel.UI.OxViewUserControl
    {
        #region Methods

        /// <summary>
        /// Finds linked-item rows whose ProductID and LinkedProductID are both set and that are
        /// either not yet uploaded (Uploaded is null) or flagged ToDelete, and turns their product
        /// IDs into a condition on l_ItemId. With one row for product 12 the result is l_ItemId's
        /// value followed by " = '12'". With rows for products 12, 12 and 40 it is " IN ('12',
        /// '40')". It returns null when the query yields nothing usable.
        /// </summary>
        private string displayProductLinkedItemToUpdate()
        {
            // Holds IDs already wrapped in single quotes, so the Contains check below removes
            // duplicates by comparing the quoted form.
            List<string> productsList = new List<string>();
            // The stacked using blocks dispose the service and every filter object when the method
            // leaves, including through the early returns inside.
            using (ProductLinkedItemCRUDService service = new ProductLinkedItemCRUDService())
            using (ITCAndExpression notNullFilter = new ITCAndExpression(new ITCNotNullExpression("ProductID"),
                                                                         new ITCNotNullExpression("LinkedProductID")))
            using (ITCOrJunction uploadFilter = new ITCOrJunction(new IITCCritere[] { new ITCNullExpression("Uploaded")
                                                                                    , new ITCEqualExpression("ToDelete", true)
                                                                                     }))
            using (ITCAndExpression filterToExec = new ITCAndExpression(notNullFilter, uploadFilter))
            {
                // The combined criterion is (ProductID not null AND LinkedProductID not null) AND
                // (Uploaded is null OR ToDelete = true).
                IList<IDataProductLinkedItems> entityList = service.Select(InnerServicesHelper.Identity, filterToExec);
                // When this check fails, control falls through to the null return, so callers have
                // to handle null as well as a condition string.
                if (CollectionUtils.IsElementListe(entityList))
                {
                    // The single-row shortcut counts rows, not distinct products. Two rows that
                    // both carry product 12 skip this branch and yield " IN ('12')".
                    if (entityList.Count == 1)
                    {
                        return l_ItemId + " = '" + entityList[0].ProductID.ToString() + "'";
                    }
                    // Keeps the first appearance of each product ID and preserves the order in
                    // which the rows came back.
                    foreach (IDataProductLinkedItems entity in entityList)
                    {
                        if (!productsList.Contains("'" + entity.ProductID + "'"))
                            productsList.Add("'" + entity.ProductID + "'");
                    }
                    // Joins with a comma and a space, for example 'a', 'b', 'c', inside the IN
                    // parentheses.
                    return l_ItemId + " IN (" + string.Join(", ", productsList.ToArray()) + ")";
                }
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern as the linked-item version, but reads packaging rows that need
        /// both ProductID and ProductPriceID. It likewise returns "= 'x'" for one row, a
        /// deduplicated IN list for several, and null otherwise.
        /// </summary>
        private string displayProductPackagingToUpdate()
        {
            List<string> productsList = new List<string>();
            using (ProductPackagingCRUDService service = new ProductPackagingCRUDService())
            using (ITCAndJunction filterToExec = new ITCAndJunction(new IITCCritere[] { new ITCNotNullExpression("ProductID"),
                                                                                        new ITCNotNullExpression("ProductPriceID") }))
            using (ITCOrJunction uploadFilter = new ITCOrJunction(new IITCCritere[] { new ITCNullExpression("Uploaded")
                                                                                    , new ITCEqualExpression("ToDelete", true)
                                                                                     }))
            {
                // Appending the OR junction makes the final criterion ProductID not null AND
                // ProductPriceID not null AND (Uploaded is null OR ToDelete = true).
                filterToExec.Add(uploadFilter);
                IList<IDataProductPackaging> entityList = service.Select(InnerServicesHelper.Identity, filterToExec);
                // As in the linked-item method, a failed check leads to the null return at the
                // end.
                if (CollectionUtils.IsElementListe(entityList))
                {
                    if (entityList.Count == 1)
                    {
                        return l_ItemId + " = '" + entityList[0].ProductID.ToString() + "'";
                    }
                    foreach (IDataProductPackaging entity in entityList)
                    {
                        if (!productsList.Contains("'" + entity.ProductID + "'"))
                            productsList.Add("'" + entity.ProductID + "'");
                    }
                    return l_ItemId + " IN (" + string.Join(", ", productsList.ToArray()) + ")";
                }
            }
            return null;
        }

        #endregion

        #region EventHandlers
        /// <summary>
        /// Refilters the product list on every keystroke, then hands focus back to the search box
        /// so typing carries on there.
        /// </summary>
        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            displayFilterProducts(sender, e);
            this.searchTextBox.Focus();
        }

        /// <summary>
        /// Refilters when the transfer checkbox toggles and keeps focus on the checkbox afterwards.
        /// </summary>
        private void filterTransfertProductCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            displayFilterProducts(sender, e);
            this.filterTransfertProductCheckBox.Focus();
        }

        /// <summary>
        /// Reads the SyncTables rows whose TableName equals "Products" and builds a condition on
        /// l_ItemId from their ValnetiaId values. Rows A and B produce "'A','B'," in the loop;
        /// trimming the last comma and wrapping gives " IN ('A','B')". Unlike the other builders
        /// there is no duplicate removal and no space after each comma.
        /// </summary>
        private string RequestProductToTransfert()
        {
            string strCondition = "";
            using (SyncTablesCRUDService service = new SyncTablesCRUDService())
            {
                ITCEqualExpression itcfilterQuery = new ITCEqualExpression("TableName", "Products");
                IList<IDataSyncTables> entityList = service.SelectList(InnerServicesHelper.Identity, itcfilterQuery);

                if (CollectionUtils.IsElementListe(entityList))
                {
                    foreach (IDataSyncTables entity in entityList)
                    {
                        // Testing the count inside the loop works because a one-row list only goes
                        // through the loop once, so this returns on that first pass.
                        if (entityList.Count == 1)
                        {
                            strCondition = "'" + entity.ValnetiaId + "'";
                            strCondition = l_ItemId + " = " + strCondition;
                            return strCondition;
                        }
                        // Each value is followed by a comma, which leaves one trailing comma after
                        // the last row.
                        strCondition += "'" + entity.ValnetiaId + "',";
                    }
                    // This line is reached only when there are two or more rows, so the string is
                    // non-empty and its last character is the trailing comma added in the loop.
                    strCondition = strCondition.Remove(strCondition.Length - 1);
                    strCondition = l_ItemId + " IN (" + strCondition + ")";
                    return strCondition;
                }
            }
            // When nothing is found the result is an empty string here, whereas the two display
            // builders return null.
            return strCondition;
        }

        /// <summary>
        /// Moves input focus to the product grid while the context menu is opening.
        /// </summary>
        private void productContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            this.productDataGridView.Focus();
        }
        #endregion
        /// <summary>
        /// Opens the add-images wizard modally for the current product. Once it closes, the grid's
        /// selection handler is called by hand with null event args to reload the selected
        /// product's display, whatever the wizard's dialog result was.
        /// </summary>
        private void addImagetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AddImagesProductWizard addNewimageProduct = new AddImagesProductWizard(this.product))
            {
                addNewimageProduct.ShowDialog();
                this.gridView1_SelectionChanged(gridView1, null);
            }
        }

        /// <summary>
        /// Applies one rotate or flip to the main, thumbnail and zoom files of a single slot, in
        /// that order. An index at or beyond the list length does nothing, so menu items for slots
        /// the product lacks have no effect. A variant whose file name is empty is skipped, and a
        /// failure on one variant shows its own error box without stopping the others.
        /// </summary>
        private void ApplyRotation(int imageIndex, OxRotateFlipType rotateFlipType)
        {
            if (this.product.ImagesList.Length > 0 && imageIndex < this.product.ImagesList.Length)
            {
                using (ImageGalleryApplicationService service = new ImageGalleryApplicationService())
                {
                    // A single transformation object, created from the RotateContrastBrightness
                    // info and cast to its concrete type, is reused for all three files and
                    // disposed once at the end.
                    using (OxRotateContrastBrightness rotateTransformation = (OxRotateContrastBrightness)OxTransformationMode.RotateContrastBrightnessInfo.NewDrawingClass())
                    {
                        rotateTransformation.RotateFlip = rotateFlipType;

                        // Each variant goes through the same steps: load the image through the
                        // gallery service, apply the transformation and save it, then report any
                        // error using the control's Text as the caption.
                        if (!STRUtils.IsNullOrEmpty(this.product.ImagesList[imageIndex].ImgFileName))
                        {
                            IResult result = OxTransformationMode.ApplyAndSaveTransformation(service.ImageFromProduct(InnerServicesHelper.Identity, this.product.ImagesList[imageIndex].ImgFileName),
                                                                                             rotateTransformation);
                            if (result.IsError)
                            {
                                WFMessageBoxUtils.ShowTopMost(result.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        if (!STRUtils.IsNullOrEmpty(this.product.ImagesList[imageIndex].ThumbnailImgFileName))
                        {
                            IResult result = OxTransformationMode.ApplyAndSaveTransformation(service.ImageFromProduct(InnerServicesHelper.Identity, this.product.ImagesList[imageIndex].ThumbnailImgFileName),
                                                                                             rotateTransformation);
                            if (result.IsError)
                            {
                                WFMessageBoxUtils.ShowTopMost(result.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        if (!STRUtils.IsNullOrEmpty(this.product.ImagesList[imageIndex].ZoomImgFileName))
                        {
                            IResult result = OxTransformationMode.ApplyAndSaveTransformation(service.ImageFromProduct(InnerServicesHelper.Identity, this.product.ImagesList[imageIndex].ZoomImgFileName),
                                                                                             rotateTransformation);
                            if (result.IsError)
                            {
                                WFMessageBoxUtils.ShowTopMost(result.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        // Redraws only the slot that was just rotated, and does so even when some
                        // of the saves reported errors.
                        this.DisplayAdditionalImage(imageIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Each menu handler for image N passes N - 1, so image1 maps to slot 0 and image10 to slot
        /// 9, matching the index into ImagesList.
        /// </summary>
        private void image1Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(0, OxRotateFlipType.Rotate90);
        }

        private void image1Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(0, OxRotateFlipType.Rotate180);
        }

        private void image1FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(0, OxRotateFlipType.FlipX);
        }

        private void image1FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(0, OxRotateFlipType.FlipY);
        }

        /// <summary>
        /// The second image's menu items address slot 1.
        /// </summary>
        private void image2Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(1, OxRotateFlipType.Rotate90);
        }

        private void image2Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(1, OxRotateFlipType.Rotate180);
        }

        private void image2FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(1, OxRotateFlipType.FlipX);
        }

        private void image2FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(1, OxRotateFlipType.FlipY);
        }

        private void image3Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(2, OxRotateFlipType.Rotate90);
        }

        private void image3Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(2, OxRotateFlipType.Rotate180);
        }

        private void image3FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(2, OxRotateFlipType.FlipX);
        }

        /// <summary>
        /// This handler's name ends in "Itemm"; whatever wires the menu event must use exactly that
        /// spelling.
        /// </summary>
        private void image3FlipYToolStripMenuItemm_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(2, OxRotateFlipType.FlipY);
        }

        private void image4Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(3, OxRotateFlipType.Rotate90);
        }

        private void image4Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(3, OxRotateFlipType.Rotate180);
        }

        private void image4FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(3, OxRotateFlipType.FlipX);
        }

        private void image4FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(3, OxRotateFlipType.FlipY);
        }

        /// <summary>
        /// The fifth image's menu items address slot 4.
        /// </summary>
        private void image5Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(4, OxRotateFlipType.Rotate90);
        }

        private void image5Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(4, OxRotateFlipType.Rotate180);
        }

        private void image5FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(4, OxRotateFlipType.FlipX);
        }

        private void image5FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(4, OxRotateFlipType.FlipY);
        }

        private void image6Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(5, OxRotateFlipType.Rotate90);
        }

        private void image6Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(5, OxRotateFlipType.Rotate180);
        }

        private void image6FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(5, OxRotateFlipType.FlipX);
        }

        private void image6FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(5, OxRotateFlipType.FlipY);
        }

        private void image7Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(6, OxRotateFlipType.Rotate90);
        }

        private void image7Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(6, OxRotateFlipType.Rotate180);
        }

        private void image7FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(6, OxRotateFlipType.FlipX);
        }

        private void image7FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(6, OxRotateFlipType.FlipY);
        }


        /// <summary>
        /// The eighth image's menu items address slot 7.
        /// </summary>
        private void image8Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(7, OxRotateFlipType.Rotate90);
        }

        private void image8Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(7, OxRotateFlipType.Rotate180);
        }

        private void image8FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(7, OxRotateFlipType.FlipX);
        }

        private void image8FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(7, OxRotateFlipType.FlipY);
        }

        private void image9Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(8, OxRotateFlipType.Rotate90);
        }

        private void image9Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(8, OxRotateFlipType.Rotate180);
        }

        private void image9FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(8, OxRotateFlipType.FlipX);
        }

        private void image9FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(8, OxRotateFlipType.FlipY);
        }

        /// <summary>
        /// The tenth image's menu items address slot 9, the last slot these menus reach.
        /// </summary>
        private void image10Rotate90ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(9, OxRotateFlipType.Rotate90);
        }

        private void image10Rotate180ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(9, OxRotateFlipType.Rotate180);
        }

        private void image10FlipXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(9, OxRotateFlipType.FlipX);
        }

        private void image10FlipYToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ApplyRotation(9, OxRotateFlipType.FlipY);
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, so acting only while Checked
        /// avoids redrawing twice per switch. The three flags are kept mutually exclusive, and all
        /// slots are redrawn with -1 instead of a slot index.
        /// </summary>
        private void thumbnailRadioButton_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.thumbnailRadioButton.Checked)
            {
                this.thumbnail = true;
                this.main = this.zoom = false;
                this.DisplayAdditionalImage(-1);
            }
        }

        /// <summary>
        /// Selects the main file variant and clears the other two flags before redrawing.
        /// </summary>
        private void mainRadioButton_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.mainRadioButton.Checked)
            {
                this.main = true;
                this.thumbnail = this.zoom = false;
                this.DisplayAdditionalImage(-1);
            }
        }

        /// <summary>
        /// Selects the zoom file variant and clears the other two flags before redrawing.
        /// </summary>
        private void zoomRadioButton_CheckedChanged_1(object sender, EventArgs e)
        {
            if (this.zoomRadioButton.Checked)
            {
                this.zoom = true;
                this.main = this.thumbnail = false;
                this.DisplayAdditionalImage(-1);
            }
        }

        #region Choose new main image
        /// <summary>
        /// Makes the slot's full-size and thumbnail file names the product's BigImgFileName and
        /// SmallImgFileName, then saves the product by ID, passing false as the final Update
        /// argument. There is no length check here, so the index must already lie inside
        /// ImagesList. The in-memory product keeps the new names even when the update fails. The
        /// main thumbnail is redrawn in both cases.
        /// </summary>
        private void SetProductMainImage(int imageIndex)
        {
            using (ProductApplicationService service = new ProductApplicationService())
            {
                this.product.BigImgFileName = this.product.ImagesList[imageIndex].ImgFileName;
                this.product.SmallImgFileName = this.product.ImagesList[imageIndex].ThumbnailImgFileName;

                IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere filterToExec = new ITCEqualExpression("ID", this.product.Id);
                IDataResult<int> result = service.Update(filterToExec, this.product, InnerServicesHelper.Identity, false);

                // The update counts as failed when IsError is set or when the status code is
                // anything other than 200.
                if (result.IsError || result.StatusCode != 200)
                {
                    WFMessageBoxUtils.ShowTopMost(this.product.ItemSKU, result.ErrorDetails, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.DisplayMainThumbnail();
            }
        }

        /// <summary>
        /// The "set as main picture" handlers map image1 through image10 to slots 0 through 9.
        /// </summary>
        private void image1SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(0);
        }

        private void image2SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(1);
        }

        private void image3SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(2);
        }

        private void image4SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(3);
        }

        private void image5SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(4);
        }

        private void image6SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(5);
        }

        private void image7SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(6);
        }

        private void image8SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(7);
        }

        private void image9SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(8);
        }

        private void image10SetAsMainPictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetProductMainImage(9);
        }
        #endregion

        #region Product transformation
        /// <summary>
        /// Opens the unit-transformation dialog on one file of the chosen slot and redraws that
        /// slot only if the dialog returns OK. The file depends on the radio flags: zoom selected
        /// picks ZoomImgFileName, thumbnail picks ThumbnailImgFileName, and main, or no flag set at
        /// all, keeps ImgFileName. Unlike ApplyRotation, the chosen name is not checked for
        /// emptiness first.
        /// </summary>
        private void Transformation(int imageIndex)
        {
            if (this.product.ImagesList.Length > 0 && imageIndex < this.product.ImagesList.Length)
            {
                string filename = this.product.ImagesList[imageIndex].ImgFileName;

                // Thumbnail is tested before zoom. The radio handlers never leave both true, so
                // this order only matters if the flags are set some other way.
                if (this.thumbnail)
                {
                    filename = this.product.ImagesList[imageIndex].ThumbnailImgFileName;
                }
                else if (this.zoom)
                {
                    filename = this.product.ImagesList[imageIndex].ZoomImgFileName;
                }

                using (ImageGalleryApplicationService service = new ImageGalleryApplicationService())
                {
                    using (ImageUnitTransformation transformationForm = new ImageUnitTransformation(service.ImageFromProduct(InnerServicesHelper.Identity, filename)))
                    {

                        // On Cancel or any other result the display is left as it was.
                        if (transformationForm.ShowDialog() == DialogResult.OK)
                        {
                            this.DisplayAdditionalImage(imageIndex);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The transformation handlers map image1 through image10 to slots 0 through 9.
        /// </summary>
        private void transformationImage1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(0);
        }

        private void transformationImage2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(1);
        }

        private void transformationImage3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(2);
        }

        private void transformationImage4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(3);
        }

        private void transformationImage5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(4);
        }

        private void transformationImage6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(5);
        }

        private void transformationImage7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(6);
        }

        private void transformationImage8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(7);
        }

        private void transformationImage9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(8);
        }

        private void transformationImage10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Transformation(9);
        }
        #endregion

        #region Delete Images

        /// <summary>
        /// Removes the slot's entry from the product with RemoveImagesListIdAt and then saves the
        /// whole product by ID, using the Update overload without the extra boolean. The removal
        /// happens as soon as the menu item is clicked, with no confirmation. Afterwards all slots
        /// are redrawn with -1.
        /// </summary>
        private void DeleteAdditionnalImage(int imageIndex)
        {
            if (this.product.ImagesList.Length > 0 && imageIndex < this.product.ImagesList.Length)
            {
                // The in-memory product is changed before the save, so if the update fails the
                // control still shows the list with the entry removed.
                this.product.RemoveImagesListIdAt(imageIndex);

                IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere filterToExec = new ITCEqualExpression("ID", this.product.Id);

                using (ProductApplicationService service = new ProductApplicationService())
                {
                    IDataResult<int> result = service.Update(filterToExec, this.product, InnerServicesHelper.Identity);

                    // Uses the same failure rule as the main-image update: IsError, or any status
                    // other than 200.
                    if (result.IsError || result.StatusCode != 200)
                    {
                        WFMessageBoxUtils.ShowTopMost(this.product.ItemSKU, result.ErrorDetails, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.DisplayAdditionalImage(-1);
                }
            }
        }

        /// <summary>
        /// The delete handlers map image1 through image10 to slots 0 through 9.
        /// </summary>
        private void deleteImage1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(0);
        }

        private void deleteImage2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(1);
        }

        private void deleteImage3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(2);
        }

        private void deleteImage4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(3);
        }

        private void deleteImage5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(4);
        }

        private void deleteImage6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(5);
        }

        private void deleteImage7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(6);
        }

        private void deleteImage8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(7);
        }

        private void deleteImage9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(8);
        }

        private void deleteImage10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteAdditionnalImage(9);
        }

        /// <summary>
        /// Shows the product context menu at the click point, relative to the grid control. The
        /// add-image item is enabled only when zero or one rows are selected. For example, three
        /// selected rows give a length of 3, which is greater than 1, so the item is disabled.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            var view = (GridView)sender;
            addImagetoolStripMenuItem.Enabled = gridView1.GetSelectedRows().Length > 1 ? false : true;
            productContextMenuStrip.Show(view.GridControl, e.Point);
        }
        #endregion

    }
}
