namespace Ox.QuickConnect.UI.Sage100cv6
{
    partial class Sage100cv6_QuickConnectSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sage100cv6_QuickConnectSettings));
            this.ofdFolderPath = new System.Windows.Forms.OpenFileDialog();
            this.ofdExecutablePath = new System.Windows.Forms.OpenFileDialog();
            this.loginSageTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblResultConnectionKO = new System.Windows.Forms.Label();
            this.lblResultConnectionOK = new System.Windows.Forms.Label();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.PasswordSageTxt = new System.Windows.Forms.TextBox();
            this.lblDatabasePassword = new System.Windows.Forms.Label();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fileCommercialButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.sageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.fileCommercialButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ofdFolderPath
            // 
            resources.ApplyResources(this.ofdFolderPath, "ofdFolderPath");
            // 
            // ofdExecutablePath
            // 
            this.ofdExecutablePath.FileName = "EBP.Invoicing.Application.exe";
            resources.ApplyResources(this.ofdExecutablePath, "ofdExecutablePath");
            // 
            // loginSageTxt
            // 
            resources.ApplyResources(this.loginSageTxt, "loginSageTxt");
            this.loginSageTxt.Name = "loginSageTxt";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblResult
            // 
            resources.ApplyResources(this.lblResult, "lblResult");
            this.lblResult.Name = "lblResult";
            // 
            // lblResultConnectionKO
            // 
            resources.ApplyResources(this.lblResultConnectionKO, "lblResultConnectionKO");
            this.lblResultConnectionKO.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            this.lblResultConnectionKO.Name = "lblResultConnectionKO";
            // 
            // lblResultConnectionOK
            // 
            resources.ApplyResources(this.lblResultConnectionOK, "lblResultConnectionOK");
            this.lblResultConnectionOK.ForeColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.lblResultConnectionOK.Name = "lblResultConnectionOK";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.BackColor = System.Drawing.Color.FromArgb(124, 197, 118);
            this.btnTestConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
            this.btnTestConnection.ForeColor = System.Drawing.Color.White;
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.UseVisualStyleBackColor = false;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // PasswordSageTxt
            // 
            resources.ApplyResources(this.PasswordSageTxt, "PasswordSageTxt");
            this.PasswordSageTxt.Name = "PasswordSageTxt";
            this.PasswordSageTxt.UseSystemPasswordChar = true;
            // 
            // lblDatabasePassword
            // 
            resources.ApplyResources(this.lblDatabasePassword, "lblDatabasePassword");
            this.lblDatabasePassword.Name = "lblDatabasePassword";
            // 
            // lblExplanation
            // 
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            this.lblExplanation.Name = "lblExplanation";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // fileCommercialButtonEdit
            // 
            resources.ApplyResources(this.fileCommercialButtonEdit, "fileCommercialButtonEdit");
            this.fileCommercialButtonEdit.Name = "fileCommercialButtonEdit";
            this.fileCommercialButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fileCommercialButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.fileCommercialButtonEdit_ButtonClick);
            // 
            // sageOpenFileDialog
            // 
            this.sageOpenFileDialog.DefaultExt = "gcm";
            resources.ApplyResources(this.sageOpenFileDialog, "sageOpenFileDialog");
            // 
            // hyperLinkEdit1
            // 
            resources.ApplyResources(this.hyperLinkEdit1, "hyperLinkEdit1");
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor")));
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = resources.GetString("hyperLinkEdit1.Properties.Caption");
            this.hyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // Sage100cv6_QuickConnectSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.hyperLinkEdit1);
            this.Controls.Add(this.loginSageTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.lblResultConnectionKO);
            this.Controls.Add(this.lblResultConnectionOK);
            this.Controls.Add(this.btnTestConnection);
            this.Controls.Add(this.PasswordSageTxt);
            this.Controls.Add(this.lblDatabasePassword);
            this.Controls.Add(this.lblExplanation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fileCommercialButtonEdit);
            this.Name = "Sage100cv6_QuickConnectSettings";
            this.Load += new System.EventHandler(this.Sage100c_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fileCommercialButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog ofdFolderPath;
        private System.Windows.Forms.OpenFileDialog ofdExecutablePath;
        private System.Windows.Forms.TextBox loginSageTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label lblResultConnectionKO;
        private System.Windows.Forms.Label lblResultConnectionOK;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.TextBox PasswordSageTxt;
        private System.Windows.Forms.Label lblDatabasePassword;
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ButtonEdit fileCommercialButtonEdit;
        private System.Windows.Forms.OpenFileDialog sageOpenFileDialog;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
    }
}
