/*
 * Imports the image files picked on the first page into the gallery and links each to the product
 * passed to the constructor, then saves that product once. The list box holds the chosen files,
 * and every change to it copies its items into a plain list that the import reads. Leaving the
 * files page forwards starts the import, whose result list travels through the page-switch event
 * to the finish page. That page shows the count of linked images and one grid row per error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel.UI.Wizard;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Imports image files into the gallery and links them to one product: each file takes the
    /// product's first free image slot (ten at most), and the first one also becomes the main
    /// image of a product that has none.
    /// </summary>
    public class AddImagesProductWizard : OxForm
    {
        /// <summary>
        /// Only checked when the product has no empty slot left. With ten entries the file is
        /// reported as an error and skipped; with fewer, a new entry is appended.
        /// </summary>
        private const int cst_MaxImages = 10;

        private System.ComponentModel.IContainer components;
        private OxWizard addImagesWizardCtrl;
        private OxWizardPage filesPage;
        private OxWizardPage finishPage;
        private OxListBox filesListBox;
        private OxButton addFilesButton;
        private OxButton removeFileButton;
        private OxLabel resultLabel;
        private DataGridView resultDataGridView;
        private DataGridViewTextBoxColumn errorDetailsColumn;
        private OpenFileDialog imagesOpenFileDialog;

        private readonly DataPlugProductEntity _Product;
        // Copy of the chosen files, read by the import that runs on the wizard's worker.
        private readonly List<string> _Files = new List<string>();
        /// <summary>
        /// Reset at the start of each import and read afterwards by the finish page, so it counts
        /// only files that actually got a slot in the last run.
        /// </summary>
        private int _LinkedImages;

        public AddImagesProductWizard(DataPlugProductEntity product)
        {
            InitializeComponent();
            _Product = product;
            Text = STRUtils.Format("{0} - {1}", SR.ImportImages, product.ItemSKU);
            // The list box starts empty, so Next starts disabled.
            EnableNextButton();
        }

        /// <summary>
        /// Rebuilds the copy from the list box on every change rather than patching it, so the two
        /// never drift apart. Next is enabled only when one file or more is listed.
        /// </summary>
        private void EnableNextButton()
        {
            _Files.Clear();
            foreach (object item in filesListBox.Items)
                _Files.Add(item.ToString());
            addImagesWizardCtrl.NextEnabled = _Files.Count > 0;
        }

        private void addFilesButton_Click(object sender, EventArgs e)
        {
            if (imagesOpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A file already in the list is not added twice, so one file cannot take two
                // slots.
                foreach (string fileName in imagesOpenFileDialog.FileNames)
                    if (!filesListBox.Items.Contains(fileName))
                        filesListBox.Items.Add(fileName);
                EnableNextButton();
            }
        }

        private void removeFileButton_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing.
            if (filesListBox.SelectedItem != null)
            {
                filesListBox.Items.Remove(filesListBox.SelectedItem);
                EnableNextButton();
            }
        }

        /// <summary>
        /// Runs on the wizard's worker when leaving the file page: imports each file into the
        /// gallery, then saves the product with the new images. The errors go to the finish page.
        /// </summary>
        private List<IResult> AddImages()
        {
            List<IResult> results = new List<IResult>();
            _LinkedImages = 0;

            for (int i = 0; i < _Files.Count; i++)
            {
                FileInfo file = new FileInfo(_Files[i]);
                string imgFileName = ImportImageHelper.ImportImageFile(new ImageFileList(file, file.DirectoryName, file.DirectoryName), null, null, results, true);
                // Progress is reported before the null check, so a failed file still advances the
                // bar. With 3 files it goes 33, 66, 100.
                addImagesWizardCtrl.ReportProgress((i + 1) * 100 / _Files.Count);
                // A null name means the gallery import gave no file, so nothing is linked for this
                // entry.
                if (imgFileName == null)
                    continue;

                // The array is a copy, its entries are the product's own.
                ImagesListIdEntity[] images = _Product.ImagesList ?? new ImagesListIdEntity[0];
                // Finds the first entry with an empty file name. A product with no list gets an
                // empty array, so this finds nothing and the file goes to the append branch.
                ImagesListIdEntity slot = Array.Find(images, image => STRUtils.IsNullOrEmpty(image.ImgFileName));
                if (slot != null)
                {
                    slot.ImgFileName = imgFileName;
                }
                else if (images.Length >= cst_MaxImages)
                {
                    results.Add(new ResultService(WSStatusCodes.InternalError, STRUtils.Format("{0} : {1}", SR.AdditionalImagesLimit.Format(cst_MaxImages), file.FullName)));
                    continue;
                }
                else
                {
                    // For example, with four filled entries and no empty one, the file becomes the
                    // fifth entry.
                    _Product.AddToImagesListId(imgFileName);
                }
                // Only the first linked file can become the main image. Later files see it already
                // set.
                if (STRUtils.IsNullOrEmpty(_Product.BigImgFileName))
                    _Product.BigImgFileName = imgFileName;
                _LinkedImages++;
            }

            // When no file was linked, the product is not saved at all.
            if (_LinkedImages > 0)
            {
                using (ProductApplicationService service = new ProductApplicationService())
                using (ITCEqualExpression filterToExec = new ITCEqualExpression("ID", _Product.Id))
                {
                    // The update targets the row whose ID equals the product's id. An error or any
                    // status other than Ok is added to the list shown on the finish page.
                    IDataResult<int> result = service.Update(filterToExec, _Product, InnerServicesHelper.Identity, false);
                    if (result.IsError || result.StatusCode != WSStatusCodes.Ok)
                        results.Add(result);
                }
            }
            return results;
        }

        private void addImagesWizardCtrl_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
        {
            // Only a forward move off the files page runs the import. Going back runs nothing.
            if (addImagesWizardCtrl.Pages[e.OldIndex] == filesPage && e.NewIndex > e.OldIndex)
                e.Argument = AddImages();
        }

        private void addImagesWizardCtrl_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
        {
            if (addImagesWizardCtrl.Pages[e.NewIndex] != finishPage)
                return;
            resultDataGridView.DataSource = e.Argument as List<IResult>;
            resultLabel.Text = _LinkedImages > 0 ? SR.UploadedImages.Format(_LinkedImages) : SR.NoRecordsToUdate;
            // Back and Cancel are turned off once the import has run, so the files page cannot be
            // reached again to import a second time.
            addImagesWizardCtrl.BackEnabled = false;
            addImagesWizardCtrl.CancelEnabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Builds the files page and the finish page and hooks both page-switch events. The open
        /// dialog accepts several jpg, jpeg, png or gif files at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.addImagesWizardCtrl = new OxWizard();
            this.filesPage = new OxWizardPage();
            this.finishPage = new OxWizardPage();
            this.filesListBox = new OxListBox();
            this.addFilesButton = new OxButton();
            this.removeFileButton = new OxButton();
            this.resultLabel = new OxLabel();
            this.resultDataGridView = new DataGridView();
            this.errorDetailsColumn = new DataGridViewTextBoxColumn();
            this.imagesOpenFileDialog = new OpenFileDialog();
            this.addImagesWizardCtrl.SuspendLayout();
            this.filesPage.SuspendLayout();
            this.finishPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // addImagesWizardCtrl
            // 
            this.addImagesWizardCtrl.Controls.Add(this.filesPage);
            this.addImagesWizardCtrl.Controls.Add(this.finishPage);
            this.addImagesWizardCtrl.Dock = DockStyle.Fill;
            this.addImagesWizardCtrl.EnabledBackgroundWorker = true;
            this.addImagesWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
            this.addImagesWizardCtrl.Name = "addImagesWizardCtrl";
            this.addImagesWizardCtrl.Pages.AddRange(new OxWizardPage[] {
            this.filesPage,
            this.finishPage});
            this.addImagesWizardCtrl.BeforeSwitchPages += new OxWizard.BeforeSwitchPagesEventHandler(this.addImagesWizardCtrl_BeforeSwitchPages);
            this.addImagesWizardCtrl.AfterSwitchPages += new OxWizard.AfterSwitchPagesEventHandler(this.addImagesWizardCtrl_AfterSwitchPages);
            // 
            // filesPage
            // 
            this.filesPage.Controls.Add(this.filesListBox);
            this.filesPage.Controls.Add(this.addFilesButton);
            this.filesPage.Controls.Add(this.removeFileButton);
            this.filesPage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.BeforeSwitchPages;
            this.filesPage.Name = "filesPage";
            this.filesPage.Title = SR.ImportImages;
            // 
            // filesListBox
            // 
            this.filesListBox.Location = new System.Drawing.Point(24, 80);
            this.filesListBox.Name = "filesListBox";
            this.filesListBox.Size = new System.Drawing.Size(420, 180);
            // 
            // addFilesButton
            // 
            this.addFilesButton.Location = new System.Drawing.Point(450, 80);
            this.addFilesButton.Name = "addFilesButton";
            this.addFilesButton.Size = new System.Drawing.Size(80, 24);
            this.addFilesButton.Text = "...";
            this.addFilesButton.Click += new EventHandler(this.addFilesButton_Click);
            // 
            // removeFileButton
            // 
            this.removeFileButton.Location = new System.Drawing.Point(450, 110);
            this.removeFileButton.Name = "removeFileButton";
            this.removeFileButton.Size = new System.Drawing.Size(80, 24);
            this.removeFileButton.Text = "-";
            this.removeFileButton.Click += new EventHandler(this.removeFileButton_Click);
            // 
            // finishPage
            // 
            this.finishPage.Controls.Add(this.resultDataGridView);
            this.finishPage.Controls.Add(this.resultLabel);
            this.finishPage.Name = "finishPage";
            this.finishPage.Title = SR.ImagesImportation;
            // 
            // resultLabel
            // 
            this.resultLabel.Location = new System.Drawing.Point(24, 72);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(500, 20);
            // 
            // resultDataGridView
            // 
            this.resultDataGridView.AllowUserToAddRows = false;
            this.resultDataGridView.AllowUserToDeleteRows = false;
            this.resultDataGridView.AutoGenerateColumns = false;
            this.resultDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.errorDetailsColumn});
            this.resultDataGridView.Location = new System.Drawing.Point(24, 96);
            this.resultDataGridView.Name = "resultDataGridView";
            this.resultDataGridView.ReadOnly = true;
            this.resultDataGridView.Size = new System.Drawing.Size(506, 170);
            // 
            // errorDetailsColumn
            // 
            this.errorDetailsColumn.DataPropertyName = "ErrorDetails";
            this.errorDetailsColumn.HeaderText = "";
            this.errorDetailsColumn.Name = "errorDetailsColumn";
            // 
            // imagesOpenFileDialog
            // 
            this.imagesOpenFileDialog.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif";
            this.imagesOpenFileDialog.Multiselect = true;
            // 
            // AddImagesProductWizard
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.addImagesWizardCtrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddImagesProductWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.addImagesWizardCtrl.ResumeLayout(false);
            this.filesPage.ResumeLayout(false);
            this.finishPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
