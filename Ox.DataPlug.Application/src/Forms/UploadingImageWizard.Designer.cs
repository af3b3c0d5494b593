#pragma warning disable 1591


namespace Ox.DataPlug.Application.Forms
{
   partial class UploadingImageWizard
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadingImageWizard));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.imagefolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.imageWizardCtrl = new DordeVel.UI.Wizard.OxWizard();
			this.imageWizardProcessPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.filesImageProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.currentFileLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.fileCounterLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.imageFilePictureBox = new System.Windows.Forms.PictureBox();
			this.imagesToImportLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.imageWizardWelcomePage = new DordeVel.UI.Wizard.OxWizardPage();
			this.imageCountsLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.imageWizardFinishPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.copyToClipBoardButton = new DordeVel.UI.CommonControls.OxButton();
			this.resultsLabel = new DordeVel.UI.CommonControls.OxLabel();
			this.oxGroupBox1 = new DordeVel.UI.CommonControls.OxGroupBox();
			this.resultDataGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
			this.statusCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.errorDetailsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.detailsExceptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.resultServiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.thumbnailImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.otherImageWizardPage = new DordeVel.UI.Wizard.OxWizardPage();
			this.syncScheduleTaskComponent = new DordeVel.Scheduling.SyncScheduleTaskComponent(this.components);
			this.imageWizardCtrl.SuspendLayout();
			this.imageWizardProcessPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filesImageProgressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageFilePictureBox)).BeginInit();
			this.imageWizardWelcomePage.SuspendLayout();
			this.imageWizardFinishPage.SuspendLayout();
			this.oxGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// imageWizardCtrl
			// 
			this.imageWizardCtrl.Controls.Add(this.imageWizardWelcomePage);
			this.imageWizardCtrl.Controls.Add(this.imageWizardFinishPage);
			this.imageWizardCtrl.Controls.Add(this.imageWizardProcessPage);
			this.imageWizardCtrl.Controls.Add(this.thumbnailImageWizardPage);
			this.imageWizardCtrl.Controls.Add(this.otherImageWizardPage);
			this.imageWizardCtrl.EnabledBackgroundWorker = true;
			this.imageWizardCtrl.EnabledManagerControlsBackgroundWorker = true;
			resources.ApplyResources(this.imageWizardCtrl, "imageWizardCtrl");
			this.imageWizardCtrl.Name = "imageWizardCtrl";
			this.imageWizardCtrl.Pages.AddRange(new DordeVel.UI.Wizard.OxWizardPage[] {
            this.imageWizardWelcomePage,
            this.imageWizardProcessPage,
            this.imageWizardFinishPage});
			this.imageWizardCtrl.ProgressChanged += new DordeVel.UI.Wizard.OxWizard.ProgressChangedPagesEventHandler(this.imageWizardCtrl_ProgressChanged);
			this.imageWizardCtrl.BeforeSwitchPages += new DordeVel.UI.Wizard.OxWizard.BeforeSwitchPagesEventHandler(this.imageWizardCtrl_BeforeSwitchPages);
			this.imageWizardCtrl.AfterSwitchPages += new DordeVel.UI.Wizard.OxWizard.AfterSwitchPagesEventHandler(this.imageWizardCtrl_AfterSwitchPages);
			this.imageWizardCtrl.CompletedSwitchPages += new DordeVel.UI.Wizard.OxWizard.CompletedSwitchPagesEventHandler(this.imageWizardCtrl_CompleteSwitchPages);
			this.imageWizardCtrl.Cancel += new DordeVel.UI.Wizard.OxWizard.CancelActionEventHandler(this.imageWizardCtrl_Cancel);
			// 
			// imageWizardProcessPage
			// 
			this.imageWizardProcessPage.Controls.Add(this.filesImageProgressBar);
			this.imageWizardProcessPage.Controls.Add(this.currentFileLabel);
			this.imageWizardProcessPage.Controls.Add(this.fileCounterLabel);
			this.imageWizardProcessPage.Controls.Add(this.imageFilePictureBox);
			this.imageWizardProcessPage.Controls.Add(this.imagesToImportLabel);
			resources.ApplyResources(this.imageWizardProcessPage, "imageWizardProcessPage");
			this.imageWizardProcessPage.Name = "imageWizardProcessPage";
			// 
			// filesImageProgressBar
			// 
			resources.ApplyResources(this.filesImageProgressBar, "filesImageProgressBar");
			this.filesImageProgressBar.Name = "filesImageProgressBar";
			this.filesImageProgressBar.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("filesImageProgressBar.Properties.Appearance.BackColor")));
			this.filesImageProgressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("filesImageProgressBar.Properties.Appearance.Font")));
			this.filesImageProgressBar.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("filesImageProgressBar.Properties.Appearance.ForeColor")));
			this.filesImageProgressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.filesImageProgressBar.Properties.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.filesImageProgressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.filesImageProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.filesImageProgressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.filesImageProgressBar.Properties.ShowTitle = true;
			this.filesImageProgressBar.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.filesImageProgressBar.Properties.Step = 1;
			// 
			// currentFileLabel
			// 
			resources.ApplyResources(this.currentFileLabel, "currentFileLabel");
			this.currentFileLabel.AutoEllipsis = true;
			this.currentFileLabel.BackColor = System.Drawing.Color.White;
			this.currentFileLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.currentFileLabel.Name = "currentFileLabel";
			// 
			// fileCounterLabel
			// 
			resources.ApplyResources(this.fileCounterLabel, "fileCounterLabel");
			this.fileCounterLabel.AutoEllipsis = true;
			this.fileCounterLabel.BackColor = System.Drawing.Color.White;
			this.fileCounterLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.fileCounterLabel.Name = "fileCounterLabel";
			// 
			// imageFilePictureBox
			// 
			resources.ApplyResources(this.imageFilePictureBox, "imageFilePictureBox");
			this.imageFilePictureBox.Name = "imageFilePictureBox";
			this.imageFilePictureBox.TabStop = false;
			// 
			// imagesToImportLabel
			// 
			this.imagesToImportLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.imagesToImportLabel, "imagesToImportLabel");
			this.imagesToImportLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.imagesToImportLabel.Name = "imagesToImportLabel";
			// 
			// imageWizardWelcomePage
			// 
			this.imageWizardWelcomePage.Controls.Add(this.imageCountsLabel);
			this.imageWizardWelcomePage.EnabledBackgroundWorkerBack = DordeVel.UI.Wizard.WizardPageBackgroundWorker.Cancel;
			this.imageWizardWelcomePage.EnabledBackgroundWorkerNext = DordeVel.UI.Wizard.WizardPageBackgroundWorker.Attention;
			resources.ApplyResources(this.imageWizardWelcomePage, "imageWizardWelcomePage");
			this.imageWizardWelcomePage.Name = "imageWizardWelcomePage";
			this.imageWizardWelcomePage.Style = DordeVel.UI.Wizard.OxWizardPageStyle.Finishing;
			// 
			// imageCountsLabel
			// 
			this.imageCountsLabel.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.imageCountsLabel, "imageCountsLabel");
			this.imageCountsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.imageCountsLabel.Name = "imageCountsLabel";
			// 
			// imageWizardFinishPage
			// 
			this.imageWizardFinishPage.Controls.Add(this.copyToClipBoardButton);
			this.imageWizardFinishPage.Controls.Add(this.resultsLabel);
			this.imageWizardFinishPage.Controls.Add(this.oxGroupBox1);
			resources.ApplyResources(this.imageWizardFinishPage, "imageWizardFinishPage");
			this.imageWizardFinishPage.Name = "imageWizardFinishPage";
			// 
			// copyToClipBoardButton
			// 
			this.copyToClipBoardButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.copyToClipBoardButton.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.copyToClipBoardButton, "copyToClipBoardButton");
			this.copyToClipBoardButton.Name = "copyToClipBoardButton";
			this.copyToClipBoardButton.UseVisualStyleBackColor = true;
			this.copyToClipBoardButton.Click += new System.EventHandler(this.copyToClipBoardButton_Click);
			// 
			// resultsLabel
			// 
			resources.ApplyResources(this.resultsLabel, "resultsLabel");
			this.resultsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(100)))));
			this.resultsLabel.Name = "resultsLabel";
			// 
			// oxGroupBox1
			// 
			this.oxGroupBox1.Controls.Add(this.resultDataGridView);
			this.oxGroupBox1.CurrentIndex = 0;
			resources.ApplyResources(this.oxGroupBox1, "oxGroupBox1");
			this.oxGroupBox1.Name = "oxGroupBox1";
			this.oxGroupBox1.TabStop = false;
			// 
			// resultDataGridView
			// 
			this.resultDataGridView.AllowUserToAddRows = false;
			this.resultDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Red;
			this.resultDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.resultDataGridView.AutoGenerateColumns = false;
			this.resultDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.resultDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.resultDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resultDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.resultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.resultDataGridView.ColumnHeadersVisible = false;
			this.resultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusCodeDataGridViewTextBoxColumn,
            this.errorDetailsDataGridViewTextBoxColumn,
            this.detailsExceptionDataGridViewTextBoxColumn});
			this.resultDataGridView.DataSource = this.resultServiceBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 7.8F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.resultDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
			this.resultDataGridView.GridColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.resultDataGridView, "resultDataGridView");
			this.resultDataGridView.MultiSelect = false;
			this.resultDataGridView.Name = "resultDataGridView";
			this.resultDataGridView.ReadOnly = true;
			this.resultDataGridView.RowHeadersVisible = false;
			this.resultDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.resultDataGridView.RowTemplate.Height = 40;
			this.resultDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// statusCodeDataGridViewTextBoxColumn
			// 
			this.statusCodeDataGridViewTextBoxColumn.DataPropertyName = "StatusCode";
			resources.ApplyResources(this.statusCodeDataGridViewTextBoxColumn, "statusCodeDataGridViewTextBoxColumn");
			this.statusCodeDataGridViewTextBoxColumn.Name = "statusCodeDataGridViewTextBoxColumn";
			this.statusCodeDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// errorDetailsDataGridViewTextBoxColumn
			// 
			this.errorDetailsDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.errorDetailsDataGridViewTextBoxColumn.DataPropertyName = "ErrorDetails";
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Red;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.errorDetailsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn, "errorDetailsDataGridViewTextBoxColumn");
			this.errorDetailsDataGridViewTextBoxColumn.Name = "errorDetailsDataGridViewTextBoxColumn";
			this.errorDetailsDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// detailsExceptionDataGridViewTextBoxColumn
			// 
			this.detailsExceptionDataGridViewTextBoxColumn.DataPropertyName = "DetailsException";
			resources.ApplyResources(this.detailsExceptionDataGridViewTextBoxColumn, "detailsExceptionDataGridViewTextBoxColumn");
			this.detailsExceptionDataGridViewTextBoxColumn.Name = "detailsExceptionDataGridViewTextBoxColumn";
			this.detailsExceptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// resultServiceBindingSource
			// 
			this.resultServiceBindingSource.DataSource = typeof(Ox.Sys.OxServices.ResultService);
			// 
			// thumbnailImageWizardPage
			// 
			resources.ApplyResources(this.thumbnailImageWizardPage, "thumbnailImageWizardPage");
			this.thumbnailImageWizardPage.Name = "thumbnailImageWizardPage";
			// 
			// otherImageWizardPage
			// 
			resources.ApplyResources(this.otherImageWizardPage, "otherImageWizardPage");
			this.otherImageWizardPage.Name = "otherImageWizardPage";
			// 
			// syncScheduleTaskComponent
			// 
			this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
			resources.ApplyResources(this.syncScheduleTaskComponent, "syncScheduleTaskComponent");
			this.syncScheduleTaskComponent.Owner = this;
			this.syncScheduleTaskComponent.PaternCaption = null;
			this.syncScheduleTaskComponent.PaternMessage = null;
			this.syncScheduleTaskComponent.SyncType = DordeVel.Scheduling.SyncScheduleTaskType.All;
			this.syncScheduleTaskComponent.SyncScheduleTaskCompleted += new DordeVel.Scheduling.SyncScheduleTaskCompletedHandler(this.syncScheduleTaskComponent_SyncScheduleTaskCompleted);
			// 
			// UploadingImageWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.imageWizardCtrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "UploadingImageWizard";
			this.ShowInTaskbar = false;
			this.imageWizardCtrl.ResumeLayout(false);
			this.imageWizardProcessPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.filesImageProgressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageFilePictureBox)).EndInit();
			this.imageWizardWelcomePage.ResumeLayout(false);
			this.imageWizardFinishPage.ResumeLayout(false);
			this.oxGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultServiceBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DordeVel.UI.Wizard.OxWizard imageWizardCtrl;
		private DordeVel.UI.Wizard.OxWizardPage imageWizardWelcomePage;
		private System.Windows.Forms.FolderBrowserDialog imagefolderBrowserDialog;
		private DordeVel.UI.Wizard.OxWizardPage imageWizardFinishPage;
		private DordeVel.UI.Wizard.OxWizardPage thumbnailImageWizardPage;
		private DordeVel.UI.Wizard.OxWizardPage otherImageWizardPage;
		private DordeVel.UI.CommonControls.MiroVanGridView resultDataGridView;
		private System.Windows.Forms.BindingSource resultServiceBindingSource;
		private DordeVel.UI.CommonControls.OxGroupBox oxGroupBox1;
		private DordeVel.UI.CommonControls.OxLabel resultsLabel;
		private DordeVel.UI.Wizard.OxWizardPage imageWizardProcessPage;
		private DordeVel.UI.CommonControls.OxLabel imagesToImportLabel;
		private System.Windows.Forms.PictureBox imageFilePictureBox;
		private DordeVel.UI.CommonControls.OxLabel imageCountsLabel;
		private DordeVel.UI.CommonControls.OxButton copyToClipBoardButton;
		private DordeVel.Scheduling.SyncScheduleTaskComponent syncScheduleTaskComponent;
		private System.Windows.Forms.DataGridViewTextBoxColumn statusCodeDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn detailsExceptionDataGridViewTextBoxColumn;
		private DevExpress.XtraEditors.ProgressBarControl filesImageProgressBar;
		private DordeVel.UI.CommonControls.OxLabel currentFileLabel;
		private DordeVel.UI.CommonControls.OxLabel fileCounterLabel;
	}
}
#pragma warning restore 1591
