/*
 * Lets the user pick which kinds of account data to delete, showing the current record count of
 * each kind. The wizard runs the deletion when the user leaves the choice page and lists per-kind
 * counts on the finish page. The check boxes feed EnableNextButton, which copies their states into
 * fields and enables Next only when something would be deleted. Moving forward from the choice
 * page triggers BeforeSwitchPages on the wizard's background worker, which calls ResetDataBase.
 * The returned lines travel through the event argument to AfterSwitchPages, which writes them into
 * the result label, while progress reports are clamped and shown in the progress bar.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel.UI.Wizard;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.CommonCRUDServices.Contracts;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinCRUDServices.Helpers;
using Misc = Ox.WinCRUDServices.Helpers.Misc;
using Ox.WinCRUDServices.Services;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Deletes the chosen kinds of local data of the current account through the delete helpers
    /// the lists use (ResetData, InnerProductHelper). With deleteAccount every kind is deleted,
    /// then the account itself; with tasksHistoriesOnly only the task histories are.
    /// </summary>
    public class ResetDataBaseWizard : OxForm
    {
        private System.ComponentModel.IContainer components;
        private OxWizard resetDatabaseWizardCtrl;
        private OxWizardPage resetDatabaseChoicePage;
        private OxWizardPage resetDatabaseFinishPage;
        private OxGroupBox choiceGroupBox;
        private OxCheckBox productsCheckBox;
        private OxCheckBox usersCheckBox;
        private OxCheckBox imagesCheckBox;
        private OxCheckBox salesOrdersCheckBox;
        private OxCheckBox quotationsCheckBox;
        private OxCheckBox tasksHistoriesCheckBox;
        private OxProgressBar resetProgressBar;
        private OxLabel resultsLabel;

        /// <summary>
        /// Set once by the constructor; on its own it enables Next, and it adds deletion of the
        /// account record as the last step.
        /// </summary>
        private readonly bool _DeleteAccount;
        // Copies of the choices, read by the deletion that runs on the wizard's worker.
        private bool _Products, _Users, _Images, _SalesOrders, _Quotations, _TasksHistories;

        /// <summary>
        /// The two flags pick a mode, and deleteAccount wins when both are true; with neither set,
        /// all boxes start unchecked and editable.
        /// </summary>
        public ResetDataBaseWizard(bool deleteAccount, bool tasksHistoriesOnly)
        {
            InitializeComponent();
            _DeleteAccount = deleteAccount;
            IWSIdentity identity = InnerServicesHelper.Identity;
            // Each label gains the current record count, e.g. 12 products turns "Produits" into
            // "Produits (12)"; the task history box keeps its plain text.
            productsCheckBox.Text = STRUtils.Format("{0} ({1})", productsCheckBox.Text, Misc.ProductsCount(identity, null));
            usersCheckBox.Text = STRUtils.Format("{0} ({1})", usersCheckBox.Text, Misc.UsersCount(identity));
            imagesCheckBox.Text = STRUtils.Format("{0} ({1})", imagesCheckBox.Text, Misc.ImagesCount(identity));
            salesOrdersCheckBox.Text = STRUtils.Format("{0} ({1})", salesOrdersCheckBox.Text, Misc.OrdersCount(identity));
            quotationsCheckBox.Text = STRUtils.Format("{0} ({1})", quotationsCheckBox.Text, Misc.QuotationsCount(identity));
            if (deleteAccount)
            {
                // Nothing of the account may stay behind it.
                foreach (Control control in choiceGroupBox.Controls)
                {
                    ((CheckBox)control).Checked = true;
                    // Disabling the boxes locks the full selection in place; the cast to CheckBox
                    // relies on the group box holding only the six check boxes.
                    control.Enabled = false;
                }
            }
            else if (tasksHistoriesOnly)
            {
                // Every box is locked, the task history box included, and only that box is then
                // checked, so histories are the only kind deleted.
                foreach (Control control in choiceGroupBox.Controls)
                    control.Enabled = false;
                tasksHistoriesCheckBox.Checked = true;
            }
            // Checking a box above already runs this through CheckedChanged, but this call also
            // covers the case where no box changed, so Next starts disabled until a choice is
            // made.
            EnableNextButton();
        }

        /// <summary>
        /// Copies the check states into the fields that ResetDataBase reads, then enables Next when
        /// the account is to be deleted or at least one kind is chosen.
        /// </summary>
        private void EnableNextButton()
        {
            _Products = productsCheckBox.Checked;
            _Users = usersCheckBox.Checked;
            _Images = imagesCheckBox.Checked;
            _SalesOrders = salesOrdersCheckBox.Checked;
            _Quotations = quotationsCheckBox.Checked;
            _TasksHistories = tasksHistoriesCheckBox.Checked;
            resetDatabaseWizardCtrl.NextEnabled = _DeleteAccount || _Products || _Users || _Images || _SalesOrders || _Quotations || _TasksHistories;
        }

        /// <summary>
        /// Shared by all six check boxes, so every change refreshes both the copies and the Next
        /// button.
        /// </summary>
        private void choiceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            EnableNextButton();
        }

        /// <summary>
        /// Deletes each chosen kind in turn and returns one line per kind with its count. The
        /// first failed delete stops the run and its error ends the list.
        /// </summary>
        private List<string> ResetDataBase()
        {
            IWSIdentity identity = InnerServicesHelper.Identity;
            List<string> lines = new List<string>();
            // Once set, error makes every later block skip, because each block tests error == null
            // before running.
            IResult error = null;
            int count;

            // Kinds are always deleted in this fixed order: sales orders, quotations, products,
            // users, images, task histories, then the account, whatever order the boxes were
            // ticked in.
            if (_SalesOrders && error == null)
            {
                count = 0;
                using (OrderCRUDService service = new OrderCRUDService())
                    foreach (IDataOrder order in service.Select(identity))
                    {
                        IDataResult<int> result = ResetData.DeleteOrder(identity, order, service);
                        // A failure stops the loop, but the kind's line is still added with the
                        // count reached; e.g. with three orders where the second fails, the line
                        // reports 1 and the error details become the last line.
                        if (result.IsError) { error = result; break; }
                        count++;
                    }
                lines.Add(SR.DeletedSalesOrders.Format(count));
                // Progress jumps to fixed marks per kind (15, 30, 50, 65, 80, 90, then 100), so
                // kinds that were not chosen are simply passed over.
                resetDatabaseWizardCtrl.ReportProgress(15);
            }
            if (_Quotations && error == null)
            {
                count = 0;
                using (QuotationCRUDService service = new QuotationCRUDService())
                    foreach (IDataOrder quotation in service.Select(identity))
                    {
                        IDataResult<int> result = ResetData.DeleteQuotation(identity, quotation, service);
                        if (result.IsError) { error = result; break; }
                        count++;
                    }
                lines.Add(SR.DeletedQuotations.Format(count));
                resetDatabaseWizardCtrl.ReportProgress(30);
            }
            if (_Products && error == null)
            {
                count = 0;
                using (ProductCRUDService service = new ProductCRUDService())
                    foreach (IDataProduct product in service.Select(identity))
                    {
                        IDataResult<int> result = InnerProductHelper.DeleteProduct(identity, product, service, false);
                        if (result.IsError) { error = result; break; }
                        count++;
                    }
                lines.Add(SR.DeletedProducts.Format(count));
                resetDatabaseWizardCtrl.ReportProgress(50);
            }
            if (_Users && error == null)
            {
                count = 0;
                using (UserCRUDService service = new UserCRUDService())
                    foreach (Ox.WinCRUDServices.IDataPlugUser user in service.Select(identity))
                    {
                        IDataResult<int> result = ResetData.DeleteUser(identity, user, service);
                        if (result.IsError) { error = result; break; }
                        count++;
                    }
                // User-wide data is deleted only after every user was deleted without error; if
                // this step fails, the users line still shows the full count.
                if (error == null)
                {
                    IDataResult<int> result = ResetData.DeleteAllUserData(identity);
                    if (result.IsError) error = result;
                }
                lines.Add(SR.DeletedUsers.Format(count));
                resetDatabaseWizardCtrl.ReportProgress(65);
            }
            if (_Images && error == null)
            {
                count = 0;
                using (ImageGalleryCRUDServices service = new ImageGalleryCRUDServices())
                    foreach (IDataImageGallery image in service.Select(identity, null))
                    {
                        IDataResult<int> result = ResetData.DeleteImage(identity, image, service);
                        if (result.IsError) { error = result; break; }
                        count++;
                    }
                lines.Add(SR.DeletedImages.Format(count));
                resetDatabaseWizardCtrl.ReportProgress(80);
            }
            if (_TasksHistories && error == null)
            {
                count = 0;
                using (SchedulerTaskHistoryCRUDService service = new SchedulerTaskHistoryCRUDService())
                    foreach (var history in service.Select(identity))
                    {
                        // Histories are deleted by their own service rather than a ResetData
                        // helper, each one cast to SchedulerTaskHistory first.
                        IDataResult<int> result = service.Delete((Ox.WinApplicationServices.Scheduling.SchedulerTaskHistory)history);
                        if (result.IsError) { error = result; break; }
                        count++;
                    }
                lines.Add(SR.DeletedHistoriesTasks.Format(count));
                resetDatabaseWizardCtrl.ReportProgress(90);
            }
            // The account is looked up by an ID equal to the identity's account id, and only the
            // first match is deleted; with no match nothing is deleted and no line is added.
            if (_DeleteAccount && error == null)
            {
                using (AccountCRUDService service = new AccountCRUDService())
                using (ITCEqualExpression critere = new ITCEqualExpression("ID", identity.AccountId))
                {
                    IList<Ox.WinCRUDServices.IDataAccount> accounts = service.Select(critere);
                    if (CollectionUtils.IsElementListe(accounts))
                    {
                        IDataResult<int> result = ResetData.DeleteAccount(identity, accounts[0], service);
                        if (result.IsError) error = result;
                    }
                }
            }
            // 100 is reported even when an error stopped the run, and any error details are
            // appended after all the count lines.
            resetDatabaseWizardCtrl.ReportProgress(100);
            if (error != null)
                lines.Add(error.ErrorDetails);
            return lines;
        }

        private void resetDatabaseWizardCtrl_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
        {
            // Only a forward move off the choice page runs the deletion; the lines are stored in
            // e.Argument, which AfterSwitchPages reads back as the list.
            if (resetDatabaseWizardCtrl.Pages[e.OldIndex] == resetDatabaseChoicePage && e.NewIndex > e.OldIndex)
                e.Argument = ResetDataBase();
        }

        private void resetDatabaseWizardCtrl_ProgressChanged(object sender, ProgressChangedPagesEventArgs e)
        {
            // The bar stays hidden until the first report, and each value is clamped into the
            // bar's range, e.g. 120 on a 0 to 100 bar becomes 100.
            resetProgressBar.Visible = true;
            resetProgressBar.Value = Math.Max(resetProgressBar.Minimum, Math.Min(resetProgressBar.Maximum, e.ProgressPercentage));
        }

        private void resetDatabaseWizardCtrl_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
        {
            if (resetDatabaseWizardCtrl.Pages[e.NewIndex] != resetDatabaseFinishPage)
                return;
            List<string> lines = e.Argument as List<string>;
            StringBuilder text = new StringBuilder();
            // A missing or empty list shows the no-records message instead of a blank label.
            if (lines == null || lines.Count == 0)
                text.Append(SR.NoRecordsDeleted);
            else
                foreach (string line in lines)
                    text.AppendLine(line);
            resultsLabel.Text = text.ToString();
            // Back and Cancel are turned off because the deletion has already run; this page only
            // reports its outcome.
            resetDatabaseWizardCtrl.BackEnabled = false;
            resetDatabaseWizardCtrl.CancelEnabled = false;
        }

        private void resetDatabaseWizardCtrl_Finish(object sender, EventArgs e)
        {
            // Setting DialogResult on the modal dialog closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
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
        /// Builds a two-page wizard whose choice page runs its Next step on the wizard's background
        /// worker; all six check boxes share choiceCheckBox_CheckedChanged, and the products, users
        /// and task history labels are literal text rather than SR resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.resetDatabaseWizardCtrl = new OxWizard();
            this.resetDatabaseChoicePage = new OxWizardPage();
            this.resetDatabaseFinishPage = new OxWizardPage();
            this.choiceGroupBox = new OxGroupBox();
            this.productsCheckBox = new OxCheckBox();
            this.usersCheckBox = new OxCheckBox();
            this.imagesCheckBox = new OxCheckBox();
            this.salesOrdersCheckBox = new OxCheckBox();
            this.quotationsCheckBox = new OxCheckBox();
            this.tasksHistoriesCheckBox = new OxCheckBox();
            this.resetProgressBar = new OxProgressBar();
            this.resultsLabel = new OxLabel();
            this.resetDatabaseWizardCtrl.SuspendLayout();
            this.resetDatabaseChoicePage.SuspendLayout();
            this.resetDatabaseFinishPage.SuspendLayout();
            this.choiceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // resetDatabaseWizardCtrl
            // 
            this.resetDatabaseWizardCtrl.Controls.Add(this.resetDatabaseChoicePage);
            this.resetDatabaseWizardCtrl.Controls.Add(this.resetDatabaseFinishPage);
            this.resetDatabaseWizardCtrl.Dock = DockStyle.Fill;
            this.resetDatabaseWizardCtrl.EnabledBackgroundWorker = true;
            this.resetDatabaseWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
            this.resetDatabaseWizardCtrl.Name = "resetDatabaseWizardCtrl";
            this.resetDatabaseWizardCtrl.Pages.AddRange(new OxWizardPage[] {
            this.resetDatabaseChoicePage,
            this.resetDatabaseFinishPage});
            this.resetDatabaseWizardCtrl.BeforeSwitchPages += new OxWizard.BeforeSwitchPagesEventHandler(this.resetDatabaseWizardCtrl_BeforeSwitchPages);
            this.resetDatabaseWizardCtrl.AfterSwitchPages += new OxWizard.AfterSwitchPagesEventHandler(this.resetDatabaseWizardCtrl_AfterSwitchPages);
            this.resetDatabaseWizardCtrl.ProgressChanged += new OxWizard.ProgressChangedPagesEventHandler(this.resetDatabaseWizardCtrl_ProgressChanged);
            this.resetDatabaseWizardCtrl.Finish += new EventHandler(this.resetDatabaseWizardCtrl_Finish);
            // 
            // resetDatabaseChoicePage
            // 
            this.resetDatabaseChoicePage.Controls.Add(this.choiceGroupBox);
            this.resetDatabaseChoicePage.Controls.Add(this.resetProgressBar);
            this.resetDatabaseChoicePage.Description = SR.LaunchDeletingProcess;
            this.resetDatabaseChoicePage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.BeforeSwitchPages;
            this.resetDatabaseChoicePage.Name = "resetDatabaseChoicePage";
            this.resetDatabaseChoicePage.Title = SR.DeletingDataProcess;
            // 
            // choiceGroupBox
            // 
            this.choiceGroupBox.Controls.Add(this.salesOrdersCheckBox);
            this.choiceGroupBox.Controls.Add(this.quotationsCheckBox);
            this.choiceGroupBox.Controls.Add(this.productsCheckBox);
            this.choiceGroupBox.Controls.Add(this.usersCheckBox);
            this.choiceGroupBox.Controls.Add(this.imagesCheckBox);
            this.choiceGroupBox.Controls.Add(this.tasksHistoriesCheckBox);
            this.choiceGroupBox.Location = new System.Drawing.Point(24, 76);
            this.choiceGroupBox.Name = "choiceGroupBox";
            this.choiceGroupBox.Size = new System.Drawing.Size(500, 128);
            this.choiceGroupBox.Text = SR.RecordsToDelete;
            // 
            // salesOrdersCheckBox
            // 
            this.salesOrdersCheckBox.AutoSize = true;
            this.salesOrdersCheckBox.Location = new System.Drawing.Point(12, 22);
            this.salesOrdersCheckBox.Name = "salesOrdersCheckBox";
            this.salesOrdersCheckBox.Text = SR.SalesOrders;
            this.salesOrdersCheckBox.CheckedChanged += new EventHandler(this.choiceCheckBox_CheckedChanged);
            // 
            // quotationsCheckBox
            // 
            this.quotationsCheckBox.AutoSize = true;
            this.quotationsCheckBox.Location = new System.Drawing.Point(12, 54);
            this.quotationsCheckBox.Name = "quotationsCheckBox";
            this.quotationsCheckBox.Text = SR.Quotations;
            this.quotationsCheckBox.CheckedChanged += new EventHandler(this.choiceCheckBox_CheckedChanged);
            // 
            // productsCheckBox
            // 
            this.productsCheckBox.AutoSize = true;
            this.productsCheckBox.Location = new System.Drawing.Point(12, 86);
            this.productsCheckBox.Name = "productsCheckBox";
            this.productsCheckBox.Text = "Produits";
            this.productsCheckBox.CheckedChanged += new EventHandler(this.choiceCheckBox_CheckedChanged);
            // 
            // usersCheckBox
            // 
            this.usersCheckBox.AutoSize = true;
            this.usersCheckBox.Location = new System.Drawing.Point(250, 22);
            this.usersCheckBox.Name = "usersCheckBox";
            this.usersCheckBox.Text = "Utilisateurs";
            this.usersCheckBox.CheckedChanged += new EventHandler(this.choiceCheckBox_CheckedChanged);
            // 
            // imagesCheckBox
            // 
            this.imagesCheckBox.AutoSize = true;
            this.imagesCheckBox.Location = new System.Drawing.Point(250, 54);
            this.imagesCheckBox.Name = "imagesCheckBox";
            this.imagesCheckBox.Text = SR.Images;
            this.imagesCheckBox.CheckedChanged += new EventHandler(this.choiceCheckBox_CheckedChanged);
            // 
            // tasksHistoriesCheckBox
            // 
            this.tasksHistoriesCheckBox.AutoSize = true;
            this.tasksHistoriesCheckBox.Location = new System.Drawing.Point(250, 86);
            this.tasksHistoriesCheckBox.Name = "tasksHistoriesCheckBox";
            this.tasksHistoriesCheckBox.Text = "Historiques des tâches";
            this.tasksHistoriesCheckBox.CheckedChanged += new EventHandler(this.choiceCheckBox_CheckedChanged);
            // 
            // resetProgressBar
            // 
            this.resetProgressBar.Location = new System.Drawing.Point(24, 216);
            this.resetProgressBar.Name = "resetProgressBar";
            this.resetProgressBar.Size = new System.Drawing.Size(500, 20);
            this.resetProgressBar.Visible = false;
            // 
            // resetDatabaseFinishPage
            // 
            this.resetDatabaseFinishPage.Controls.Add(this.resultsLabel);
            this.resetDatabaseFinishPage.Name = "resetDatabaseFinishPage";
            this.resetDatabaseFinishPage.Style = OxWizardPageStyle.Finish;
            this.resetDatabaseFinishPage.Title = SR.DeletingDataProcess;
            // 
            // resultsLabel
            // 
            this.resultsLabel.Location = new System.Drawing.Point(180, 60);
            this.resultsLabel.Name = "resultsLabel";
            this.resultsLabel.Size = new System.Drawing.Size(360, 200);
            // 
            // ResetDataBaseWizard
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.resetDatabaseWizardCtrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetDataBaseWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.ResetDatabase;
            this.choiceGroupBox.ResumeLayout(false);
            this.choiceGroupBox.PerformLayout();
            this.resetDatabaseWizardCtrl.ResumeLayout(false);
            this.resetDatabaseChoicePage.ResumeLayout(false);
            this.resetDatabaseFinishPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
