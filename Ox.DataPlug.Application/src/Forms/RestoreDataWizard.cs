/*
 * Lets the user pick a backup file and restore it, then reports whether the restore worked. The
 * path text box starts with the saved BackupFile setting, and Next is enabled only while that path
 * names an existing file. The text box and check box handlers copy their values into fields, so
 * the restore reads those fields rather than the controls. Leaving restorePage forwards calls
 * BackupRestoreHelper.Restore and passes its result in the event argument. When the finish page
 * appears, that result sets dataBaseRestored and the message; Finish then turns it into the dialog
 * result.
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
    /// Puts a backup archive in place of the local database folder through
    /// BackupRestoreHelper.Restore. Callers end the process once dataBaseRestored is set.
    /// </summary>
    public class RestoreDataWizard : OxForm
    {
        private System.ComponentModel.IContainer components;
        private OxWizard restoreWizardCtrl;
        private OxWizardPage restorePage;
        private OxWizardPage restoreFinishPage;
        private OxLabel chooseFileLabel;
        private OxTextBox sourceTextBox;
        private OxButton browseButton;
        private OxCheckBox disableScheduledTasksCheckBox;
        private OxProgressBar restoreProgressBar;
        private OxLabel resultLabel;
        private OpenFileDialog restoreOpenFileDialog;

        // Copies of the choices, read by the restore that runs on the wizard's worker.
        private string _SourceFile;
        /// <summary>
        /// The designer leaves the box unchecked, so this stays false until CheckedChanged runs.
        /// </summary>
        private bool _DisableScheduledTasks;
        /// <summary>
        /// Null when the value handed to the finish page is not an IResult.
        /// </summary>
        private IResult _Result;

        /// <summary>
        /// True once the archive has replaced the database folder.
        /// </summary>
        public bool dataBaseRestored;

        public RestoreDataWizard()
        {
            InitializeComponent();
            sourceTextBox.Text = Settings.Default.BackupFile;
            // TextChanged fires only when the text actually changes, so an empty saved path would
            // otherwise leave Next in its designer state.
            EnableNextButton();
        }

        private void EnableNextButton()
        {
            _SourceFile = sourceTextBox.Text;
            // A folder path also fails, because File.Exists is false for directories; _SourceFile
            // is refreshed on every edit, so the restore uses the latest text.
            restoreWizardCtrl.NextEnabled = !STRUtils.IsNullOrEmptyOrWhiteSpace(_SourceFile) && File.Exists(_SourceFile);
        }

        private void sourceTextBox_TextChanged(object sender, EventArgs e)
        {
            EnableNextButton();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // The box changes only on OK, and that change re-runs the Next check through
            // TextChanged.
            restoreOpenFileDialog.FileName = sourceTextBox.Text;
            if (restoreOpenFileDialog.ShowDialog(this) == DialogResult.OK)
                sourceTextBox.Text = restoreOpenFileDialog.FileName;
        }

        private void disableScheduledTasksCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _DisableScheduledTasks = disableScheduledTasksCheckBox.Checked;
        }

        /// <summary>
        /// Leaving the choice page forwards runs the restore on the wizard's worker; its result
        /// goes to the finish page.
        /// </summary>
        private void restoreWizardCtrl_BeforeSwitchPages(object sender, BeforeSwitchPagesEventArgs e)
        {
            // With two pages, only the move from index 0 to 1 passes this test; a move back to
            // restorePage does not run the restore.
            if (restoreWizardCtrl.Pages[e.OldIndex] == restorePage && e.NewIndex > e.OldIndex)
            {
                e.Argument = BackupRestoreHelper.Restore(_SourceFile, restoreWizardCtrl.OxBackgroundWorker, _DisableScheduledTasks);
            }
        }

        private void restoreWizardCtrl_ProgressChanged(object sender, ProgressChangedPagesEventArgs e)
        {
            restoreProgressBar.Visible = true;
            // Clamps the value into the bar's range; with 0–100, a report of 120 shows 100 and -5
            // shows 0.
            restoreProgressBar.Value = Math.Max(restoreProgressBar.Minimum, Math.Min(restoreProgressBar.Maximum, e.ProgressPercentage));
        }

        /// <summary>
        /// Shows the outcome of the restore.
        /// </summary>
        private void restoreWizardCtrl_AfterSwitchPages(object sender, AfterSwitchPagesEventArgs e)
        {
            if (restoreWizardCtrl.Pages[e.NewIndex] != restoreFinishPage)
                return;
            _Result = e.Argument as IResult;
            // A missing result counts as failure, and the label then shows empty text.
            dataBaseRestored = _Result != null && !_Result.IsError;
            resultLabel.Text = dataBaseRestored ? SR.RestoreDone : (_Result != null ? _Result.ErrorDetails : string.Empty);
            // With Back and Cancel disabled, Finish is the wizard's way out once the outcome
            // shows.
            restoreWizardCtrl.BackEnabled = false;
            restoreWizardCtrl.CancelEnabled = false;
        }

        private void restoreWizardCtrl_Finish(object sender, EventArgs e)
        {
            // OK only when dataBaseRestored is set; a failed or missing result gives Abort.
            DialogResult = dataBaseRestored ? DialogResult.OK : DialogResult.Abort;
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
        /// Sets restorePage to run the worker at BeforeSwitchPages, which is where Restore is
        /// called; the file dialog accepts only existing files with the backup extension.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.restoreWizardCtrl = new OxWizard();
            this.restorePage = new OxWizardPage();
            this.restoreFinishPage = new OxWizardPage();
            this.chooseFileLabel = new OxLabel();
            this.sourceTextBox = new OxTextBox();
            this.browseButton = new OxButton();
            this.disableScheduledTasksCheckBox = new OxCheckBox();
            this.restoreProgressBar = new OxProgressBar();
            this.resultLabel = new OxLabel();
            this.restoreOpenFileDialog = new OpenFileDialog();
            this.restoreWizardCtrl.SuspendLayout();
            this.restorePage.SuspendLayout();
            this.restoreFinishPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // restoreWizardCtrl
            // 
            this.restoreWizardCtrl.Controls.Add(this.restorePage);
            this.restoreWizardCtrl.Controls.Add(this.restoreFinishPage);
            this.restoreWizardCtrl.Dock = DockStyle.Fill;
            this.restoreWizardCtrl.EnabledBackgroundWorker = true;
            this.restoreWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
            this.restoreWizardCtrl.Name = "restoreWizardCtrl";
            this.restoreWizardCtrl.Pages.AddRange(new OxWizardPage[] {
            this.restorePage,
            this.restoreFinishPage});
            this.restoreWizardCtrl.BeforeSwitchPages += new OxWizard.BeforeSwitchPagesEventHandler(this.restoreWizardCtrl_BeforeSwitchPages);
            this.restoreWizardCtrl.AfterSwitchPages += new OxWizard.AfterSwitchPagesEventHandler(this.restoreWizardCtrl_AfterSwitchPages);
            this.restoreWizardCtrl.ProgressChanged += new OxWizard.ProgressChangedPagesEventHandler(this.restoreWizardCtrl_ProgressChanged);
            this.restoreWizardCtrl.Finish += new EventHandler(this.restoreWizardCtrl_Finish);
            // 
            // restorePage
            // 
            this.restorePage.Controls.Add(this.chooseFileLabel);
            this.restorePage.Controls.Add(this.sourceTextBox);
            this.restorePage.Controls.Add(this.browseButton);
            this.restorePage.Controls.Add(this.disableScheduledTasksCheckBox);
            this.restorePage.Controls.Add(this.restoreProgressBar);
            this.restorePage.Description = SR.ChooseLocationFileToRestore;
            this.restorePage.EnabledBackgroundWorkerNext = WizardPageBackgroundWorker.BeforeSwitchPages;
            this.restorePage.Name = "restorePage";
            this.restorePage.Title = SR.RestoreInProgress;
            // 
            // chooseFileLabel
            // 
            this.chooseFileLabel.Location = new System.Drawing.Point(24, 80);
            this.chooseFileLabel.Name = "chooseFileLabel";
            this.chooseFileLabel.Size = new System.Drawing.Size(500, 32);
            this.chooseFileLabel.Text = SR.ChooseLocationFileToRestore;
            // 
            // sourceTextBox
            // 
            this.sourceTextBox.Location = new System.Drawing.Point(24, 116);
            this.sourceTextBox.Name = "sourceTextBox";
            this.sourceTextBox.Size = new System.Drawing.Size(420, 20);
            this.sourceTextBox.TextChanged += new EventHandler(this.sourceTextBox_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(450, 114);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(74, 24);
            this.browseButton.Text = "...";
            this.browseButton.Click += new EventHandler(this.browseButton_Click);
            // 
            // disableScheduledTasksCheckBox
            // 
            this.disableScheduledTasksCheckBox.AutoSize = true;
            this.disableScheduledTasksCheckBox.Location = new System.Drawing.Point(24, 148);
            this.disableScheduledTasksCheckBox.Name = "disableScheduledTasksCheckBox";
            this.disableScheduledTasksCheckBox.Text = "Désactiver les tâches automatiques";
            this.disableScheduledTasksCheckBox.CheckedChanged += new EventHandler(this.disableScheduledTasksCheckBox_CheckedChanged);
            // 
            // restoreProgressBar
            // 
            this.restoreProgressBar.Location = new System.Drawing.Point(24, 210);
            this.restoreProgressBar.Name = "restoreProgressBar";
            this.restoreProgressBar.Size = new System.Drawing.Size(500, 20);
            this.restoreProgressBar.Visible = false;
            // 
            // restoreFinishPage
            // 
            this.restoreFinishPage.Controls.Add(this.resultLabel);
            this.restoreFinishPage.Name = "restoreFinishPage";
            this.restoreFinishPage.Style = OxWizardPageStyle.Finish;
            this.restoreFinishPage.Title = SR.RestoreInProgress;
            // 
            // resultLabel
            // 
            this.resultLabel.Location = new System.Drawing.Point(180, 60);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(360, 120);
            // 
            // restoreOpenFileDialog
            // 
            this.restoreOpenFileDialog.DefaultExt = DataHelper.BackupDataPlugExt;
            this.restoreOpenFileDialog.CheckFileExists = true;
            this.restoreOpenFileDialog.Filter = "*" + DataHelper.BackupDataPlugExt + "|*" + DataHelper.BackupDataPlugExt;
            // 
            // RestoreDataWizard
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.Controls.Add(this.restoreWizardCtrl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreDataWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.RestoreInProgress;
            this.restoreWizardCtrl.ResumeLayout(false);
            this.restorePage.ResumeLayout(false);
            this.restorePage.PerformLayout();
            this.restoreFinishPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
