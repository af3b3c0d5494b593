namespace Ox.OpenScript.UI
{
    partial class InstallForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ox.OpenScript.UI.InstallForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.fileDialog = new System.Windows.Forms.OpenFileDialog();
            this.InstallZipFile = new DevExpress.XtraEditors.ButtonEdit();
            this.bt_install = new DordeVel.UI.CommonControls.OxButton();
            this.bt_close = new DordeVel.UI.CommonControls.OxButton();
            ((System.ComponentModel.ISupportInitialize)(this.InstallZipFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.progressBar.Name = "progressBar";
            this.progressBar.Step = 1;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // fileDialog
            // 
            this.fileDialog.FileName = "openFileDialog";
            resources.ApplyResources(this.fileDialog, "fileDialog");
            // 
            // InstallZipFile
            // 
            resources.ApplyResources(this.InstallZipFile, "InstallZipFile");
            this.InstallZipFile.Name = "InstallZipFile";
            this.InstallZipFile.Properties.AccessibleDescription = resources.GetString("InstallZipFile.Properties.AccessibleDescription");
            this.InstallZipFile.Properties.AccessibleName = resources.GetString("InstallZipFile.Properties.AccessibleName");
            this.InstallZipFile.Properties.AutoHeight = ((bool)(resources.GetObject("InstallZipFile.Properties.AutoHeight")));
            this.InstallZipFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.InstallZipFile.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("InstallZipFile.Properties.Mask.AutoComplete")));
            this.InstallZipFile.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("InstallZipFile.Properties.Mask.BeepOnError")));
            this.InstallZipFile.Properties.Mask.EditMask = resources.GetString("InstallZipFile.Properties.Mask.EditMask");
            this.InstallZipFile.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("InstallZipFile.Properties.Mask.IgnoreMaskBlank")));
            this.InstallZipFile.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("InstallZipFile.Properties.Mask.MaskType")));
            this.InstallZipFile.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("InstallZipFile.Properties.Mask.PlaceHolder")));
            this.InstallZipFile.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("InstallZipFile.Properties.Mask.SaveLiteral")));
            this.InstallZipFile.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("InstallZipFile.Properties.Mask.ShowPlaceHolders")));
            this.InstallZipFile.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("InstallZipFile.Properties.Mask.UseMaskAsDisplayFormat")));
            this.InstallZipFile.Properties.NullValuePrompt = resources.GetString("InstallZipFile.Properties.NullValuePrompt");
            this.InstallZipFile.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("InstallZipFile.Properties.NullValuePromptShowForEmptyValue")));
            this.InstallZipFile.Properties.Click += new System.EventHandler(this.InstallZipFile_Click);
            // 
            // bt_install
            // 
            resources.ApplyResources(this.bt_install, "bt_install");
            this.bt_install.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bt_install.Name = "bt_install";
            this.bt_install.UseVisualStyleBackColor = false;
            this.bt_install.Click += new System.EventHandler(this.bt_install_Click);
            // 
            // bt_close
            // 
            resources.ApplyResources(this.bt_close, "bt_close");
            this.bt_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bt_close.Name = "bt_close";
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // InstallForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InstallZipFile);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_install);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InstallForm";
            ((System.ComponentModel.ISupportInitialize)(this.InstallZipFile.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label1;
        private DordeVel.UI.CommonControls.OxButton bt_install;
        private DordeVel.UI.CommonControls.OxButton bt_close;
        private System.Windows.Forms.OpenFileDialog fileDialog;
        private DevExpress.XtraEditors.ButtonEdit InstallZipFile;
    }
}
