/*
 * Lets the user pick an archive path and two options, then runs BackupRestoreHelper.Backup on the
 * wizard's worker when leaving the first page, showing its progress in a bar on that page. Each
 * choice is copied into a field as it changes, and the worker reads only those copies. The finish
 * page checks both the returned result and whether the archive file exists. Only when both hold is
 * the backup recorded in the settings and the dialog closed with OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel.UI.Wizard;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Backs the local database folder up into one archive through BackupRestoreHelper.Backup.
    /// The dialog ends with OK only when the archive was written.
    /// </summary>
    public class BackupDataWizard : OxForm
    {
        private System.ComponentModel.IContainer components;
        private OxWizard backupWizardCtrl;
        private OxWizardPage backupPage;
        private OxWizardPage backupFinishPage;
        private OxLabel chooseDestinationLabel;
        private OxTextBox destinationTextBox;
        private OxButton browseButton;
        private OxCheckBox excludePicturesCheckBox;
        private OxCheckBox includeTasksLogsCheckBox;
        private OxProgressBar backupProgressBar;
        private OxLabel resultLabel;
        private SaveFileDialog backupSaveFileDialog;

        // Copies of the choices, read by the backup that runs on the wizard's worker.
        private string _DestinationFile;
        /// <summary>
        /// Both options start false, matching the unchecked boxes, and change only through their
        /// CheckedChanged handlers.
        /// </summary>
        private bool _ExcludePictures;
        private bool _IncludeTasksLogs;
        /// <summary>
        /// Stored by the finish page and read again by the Finish handler to choose the dialog
        /// result.
        /// </summary>
        private IResult _Result;

        public BackupDataWizard()
        {
            InitializeComponent();
            // The default path is the backup folder joined with the backup file name. When the
            // folder lookup fails or returns nothing, the box stays empty and Next stays disabled.
            using (IDataResult<DirectoryInfo> dir = DataHelper.GetDirectoryBackup())
            {
                if (!dir.IsError && dir.Data != null)
                    destinationTextBox.Text = Path.Combine(dir.Data.FullName, DataHelper.GetBackupFileName());
            }
            EnableNextButton();
        }

        private void EnableNextButton()
        {
            // Refreshed on every text change, including the one made by the browse dialog, so the
            // worker always sees the last path typed. A blank or whitespace path disables Next.
            _DestinationFile = destinationTextBox.Text;
            backupWizardCtrl.NextEnabled = !STRUtils.IsNullOrEmptyOrWhiteSpace(_DestinationFile);
        }

        private void destinationTextBox_TextChanged(object sender, EventArgs e)
        {
            EnableNextButton();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current path. Cancelling it leaves the text unchanged.
            backupSaveFileDialog.FileName = destinationTextBox.Text;
            if (backupSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                destinationTextBox.Text = backupSaveFileDialog.FileName;
        }

        private void excludePicturesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _ExcludePictures = excludePicturesCheckBox.Checked;
        }

        private void includeTasksLogsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _IncludeTasksLogs = includeTasksLogsCheckBox.Checked;
        }

        /// <summary>
        /// Leaving the choice page forwards runs the backup on the wizard's worker; its result
        /// goes to the finish page.
        /// </summary>
        private void backupWizardCtrl_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
        {
            if (backupWizardCtrl.Pages[e.OldIndex] == backupPage && e.NewIndex > e.OldIndex)
            {
                // A missing destination folder is created first. A bare file name yields no
                // folder, so nothing is created.
                string folder = Path.GetDirectoryName(_DestinationFile);
                if (!STRUtils.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    Directory.CreateDirectory(folder);
                // The worker is handed to the backup so that it can report progress. The returned
                // result reaches the finish page as the event argument.
                e.Argument = BackupRestoreHelper.Backup(_DestinationFile, backupWizardCtrl.OxBackgroundWorker, _ExcludePictures, _IncludeTasksLogs);
            }
        }

        private void backupWizardCtrl_ProgressChanged(object sender, ProgressChangedPagesEventArgs e)
        {
            // The bar appears on the first report. The value is clamped to the bar's range, so a
            // report above Maximum shows as full instead of throwing.
            backupProgressBar.Visible = true;
            backupProgressBar.Value = Math.Max(backupProgressBar.Minimum, Math.Min(backupProgressBar.Maximum, e.ProgressPercentage));
        }

        /// <summary>
        /// Shows the outcome. A backup that wrote its archive sets the last backup date and file
        /// shown in the general settings.
        /// </summary>
        private void backupWizardCtrl_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
        {
            if (backupWizardCtrl.Pages[e.NewIndex] != backupFinishPage)
                return;
            _Result = e.Argument as IResult;
            if (_Result != null && !_Result.IsError && File.Exists(_DestinationFile))
            {
                Settings.Default.BackupDate = DateTime.Now;
                Settings.Default.BackupFile = _DestinationFile;
                Settings.Default.Save();
                resultLabel.Text = SR.BackupDone;
            }
            else
            {
                // On failure the error details are shown. When no result came back, the label is
                // left blank.
                resultLabel.Text = _Result != null ? _Result.ErrorDetails : string.Empty;
            }
            backupWizardCtrl.BackEnabled = false;
            backupWizardCtrl.CancelEnabled = false;
        }

        private void backupWizardCtrl_Finish(object sender, EventArgs e)
        {
            // Repeats the success test of the finish page. Any failure closes with Abort, so a
            // caller testing for OK never sees a backup that wasn't written.
            DialogResult = (_Result != null && !_Result.IsError && File.Exists(_DestinationFile)) ? DialogResult.OK : DialogResult.Abort;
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
        /// Hooks the four wizard events. The save dialog's filter and default extension both come
        /// from DataHelper.BackupDataPlugExt.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backupWizardCtrl = new OxWizard();
            this.backupPage = new OxWizardPage();
            this.backupFinishPage = new OxWizardPage();
            this.chooseDestinationLabel = new OxLabel();
            this.destinationTextBox = new OxTextBox();
            this.browseButton = new OxButton();
            this.excludePicturesCheckBox = new OxCheckBox();
            this.includeTasksLogsCheckBox = new OxCheckBox();
            this.backupProgressBar = new OxProgressBar();
            this.resultLabel = new OxLabel();
            this.backupSaveFileDialog = new SaveFileDialog();
            this.backupWizardCtrl.SuspendLayout();
            this.backupPage.SuspendLayout();
            this.backupFinishPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // backupWizardCtrl
            // 
            this.backupWizardCtrl.Controls.Add(this.backupPage);
            this.backupWizardCtrl.Controls.Add(this.backupFinishPage);
            this.backupWizardCtrl.Dock = DockStyle.Fill;
            this.backupWizardCtrl.EnabledBackgroundWorker = true;
            this.backupWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
            this.backupWizardCtrl.Name = "backupWizardCtrl";
            this.backupWizardCtrl.Pages.AddRange(new OxWizardPage[] {
            this.backupPage,
            this.backupFinishPage});
            this.backupWizardCtrl.BeforeSwitchPages += new OxWizard.BeforeSwitchPagesEventHandler(this.backupWizardCtrl_BeforeSwitchPages);
            this.backupWizardCtrl.AfterSwitchPages += new OxWizard.AfterSwitchPagesEventHandler(this.backupWizardCtrl_AfterSwitchPages);
            this.backupWizardCtrl.ProgressChanged += new OxWizard.ProgressChangedPagesEventHandler(this.backupWizardCtrl_ProgressChanged);
            this.backupWizardCtrl.Finish += new EventHandler(this.backupWizardCtrl_Finish);
            // 
            // backupPage
            // 
            this.backupPage.Controls.Add(this.chooseDestinationLabel);
            this.backupPage.Controls.Add(this.destinationTextBox);
            this.backupPage.Controls.Add(this.browseButton);
            this.backupPage.Controls.Add(this.excludePicturesCheckBox);
            this.backupPage.Controls.Add(this.includeTasksLogsCheckBox);
            this.backupPage.Controls.Add(this.backupProgressBar);
            this.backupPage.Description = SR.ChooseDestinationToBackup;
            this.backupPage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.BeforeSwitchPages;
            this.backupPage.Name = "backupPage";
            this.backupPage.Title = SR.BackupFile;
            // 
            // chooseDestinationLabel
            // 
            this.chooseDestinationLabel.Location = new System.Drawing.Point(24, 80);
            this.chooseDestinationLabel.Name = "chooseDestinationLabel";
            this.chooseDestinationLabel.Size = new System.Drawing.Size(500, 32);
            this.chooseDestinationLabel.Text = SR.ChooseDestinationToBackup;
            // 
            // destinationTextBox
            // 
            this.destinationTextBox.Location = new System.Drawing.Point(24, 116);
            this.destinationTextBox.Name = "destinationTextBox";
            this.destinationTextBox.Size = new System.Drawing.Size(420, 20);
            this.destinationTextBox.TextChanged += new EventHandler(this.destinationTextBox_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(450, 114);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(74, 24);
            this.browseButton.Text = "...";
            this.browseButton.Click += new EventHandler(this.browseButton_Click);
            // 
            // excludePicturesCheckBox
            // 
            this.excludePicturesCheckBox.AutoSize = true;
            this.excludePicturesCheckBox.Location = new System.Drawing.Point(24, 148);
            this.excludePicturesCheckBox.Name = "excludePicturesCheckBox";
            this.excludePicturesCheckBox.Text = "Exclure les images";
            this.excludePicturesCheckBox.CheckedChanged += new EventHandler(this.excludePicturesCheckBox_CheckedChanged);
            // 
            // includeTasksLogsCheckBox
            // 
            this.includeTasksLogsCheckBox.AutoSize = true;
            this.includeTasksLogsCheckBox.Location = new System.Drawing.Point(24, 172);
            this.includeTasksLogsCheckBox.Name = "includeTasksLogsCheckBox";
            this.includeTasksLogsCheckBox.Text = "Inclure l'historique des tâches";
            this.includeTasksLogsCheckBox.CheckedChanged += new EventHandler(this.includeTasksLogsCheckBox_CheckedChanged);
            // 
            // backupProgressBar
            // 
            this.backupProgressBar.Location = new System.Drawing.Point(24, 210);
            this.backupProgressBar.Name = "backupProgressBar";
            this.backupProgressBar.Size = new System.Drawing.Size(500, 20);
            this.backupProgressBar.Visible = false;
            // 
            // backupFinishPage
            // 
            this.backupFinishPage.Controls.Add(this.resultLabel);
            this.backupFinishPage.Name = "backupFinishPage";
            this.backupFinishPage.Style = OxWizardPageStyle.Finish;
            this.backupFinishPage.Title = SR.BackupFile;
            // 
            // resultLabel
            // 
            this.resultLabel.Location = new System.Drawing.Point(180, 60);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(360, 120);
            // 
            // backupSaveFileDialog
            // 
            this.backupSaveFileDialog.DefaultExt = DataHelper.BackupDataPlugExt;
            this.backupSaveFileDialog.Filter = "*" + DataHelper.BackupDataPlugExt + "|*" + DataHelper.BackupDataPlugExt;
            // 
            // BackupDataWizard
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.backupWizardCtrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupDataWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.BackupFile;
            this.backupWizardCtrl.ResumeLayout(false);
            this.backupPage.ResumeLayout(false);
            this.backupPage.PerformLayout();
            this.backupFinishPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
