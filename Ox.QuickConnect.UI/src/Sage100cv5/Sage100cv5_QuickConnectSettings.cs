/*
 * Edits an account's company data file path, login and password, tests the connection with them
 * and stores them. Load fetches the account's stored model, or an empty one, and binds the three
 * text fields to it. From then on TestSettings and Save work on whatever the user typed.
 * UserValidate and the test button set the result labels by one rule: the OK or KO label shows,
 * lblResult carries the error text, and a warning reveals the password field. UserValidate and
 * TestConnectionIsValid both need the model that Load creates. The guide link shows only when a
 * guide address is found and opens it through the shell.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

using Ox.WinApplicationServices.Helpers;
#endregion

namespace Ox.QuickConnect.UI.Sage100cv5
{

    /// <summary>
    /// Settings for the company file and Sage login. Settings are saved only after a successful
    /// connection test.
    /// </summary>
    public class Sage100cv5_QuickConnectSettings : Ox.QuickConnect.UI.OxSharedUserControl
    {
        /// <summary>
        /// Filled on Load from the guide lookup and opened when the link is clicked.
        /// </summary>
        private String _UrlGuide;
        /// <summary>
        /// Bound to the three text boxes, so it always holds what the user entered. It is null
        /// before Load.
        /// </summary>
        private Sage100cv5QuickConnectSettings viewModelSimpleSettings;

        private System.ComponentModel.IContainer components;
        private OpenFileDialog ofdFolderPath;
        private OpenFileDialog ofdExecutablePath;
        private TextBox loginSageTxt;
        private Label label2;
        private Label lblResult;
        private Label lblResultConnectionKO;
        private Label lblResultConnectionOK;
        private Button btnTestConnection;
        private TextBox PasswordSageTxt;
        private Label lblDatabasePassword;
        private Label lblExplanation;
        private Label label1;
        private ButtonEdit fileCommercialButtonEdit;
        private OpenFileDialog sageOpenFileDialog;
        private HyperLinkEdit hyperLinkEdit1;

        public Sage100cv5_QuickConnectSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_Load(object sender, EventArgs e)
        {
            // Settings are stored per account. If none are stored, an empty model is used so the
            // bindings have a target.
            viewModelSimpleSettings = Sage100cv5QuickConnectSettings.GetSage100cv5SimpleSettings(AccountID);
            if (viewModelSimpleSettings == null)
            {
                viewModelSimpleSettings = new Sage100cv5QuickConnectSettings();
            }
            InitBinding();
            _UrlGuide = CheckGuides.CheckGuide("SageFRQuickConnectGuide");
            // The guide link appears only when a guide address is found.
            hyperLinkEdit1.Visible = !_UrlGuide.IsNullOrEmptyOrWhiteSpace();
        }

        public override Boolean UserValidate()
        {
            // This reads the model, not the text box. The Text binding updates the model on
            // validation (the default mode), so text typed into a control that has not yet been
            // validated is not seen here.
            if (viewModelSimpleSettings.DataPath.IsNullOrEmptyOrWhiteSpace())
            {
                // On affiche pas les messages si vide
                lblResultConnectionOK.Visible = lblResultConnectionKO.Visible = lblResult.Visible = false;
                return false;
            }
            // Test before saving, so settings that fail the connection test are never stored.
            IResult lTest = viewModelSimpleSettings.TestSettings();
            if (lTest.IsOk)
            {
                lblResultConnectionOK.Visible = true;
                lblResultConnectionKO.Visible = false;
                lblResult.Visible = false;
                // Saved under the same AccountID that Load reads from, so the next Load finds
                // these values.
                IResult lSave = viewModelSimpleSettings.Save(this.AccountID);
                if (lSave.IsOk)
                {
                    return true;
                }
                // The connection worked but saving failed. The OK label stays visible, and the
                // save error is shown under it.
                lblResult.Visible = true;
                lblResult.Text = lSave.ErrorDetails;
                return false;
            }
            // Failed test: the KO label shows, the OK label hides, and lblResult carries the
            // test's error text.
            lblResultConnectionKO.Visible = true;
            lblResultConnectionOK.Visible = false;
            lblResult.Visible = true;
            lblResult.Text = lTest.ErrorDetails;
            // A warning result reveals the password field, so the user can enter a database
            // password and try again. btnTestConnection_Click applies the same rule.
            if (lTest.IsWarning)
            {
                lblDatabasePassword.Visible = true;
                PasswordSageTxt.Visible = true;
            }
            return false;
        }

        private void InitBinding()
        {
            // These are two-way bindings, so typing changes the model and loaded values fill the
            // fields.
            fileCommercialButtonEdit.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "DataPath"));
            loginSageTxt.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "UserName"));
            PasswordSageTxt.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "Password"));

            // Called once here so the button state matches the loaded path, because TextChanged
            // only fires on later edits.
            btnTestConnectionControlEnabled();
            // The test button is enabled only while a data path is entered. The login is not
            // required.
            fileCommercialButtonEdit.TextChanged += (s, o) => { btnTestConnectionControlEnabled(); };
            loginSageTxt.TextChanged += (s, o) => { btnTestConnectionControlEnabled(); };
        }

        private void btnTestConnectionControlEnabled()
        {
            // For example, an empty path or one holding only spaces disables the button, and any
            // real text enables it.
            btnTestConnection.Enabled = !fileCommercialButtonEdit.Text.IsNullOrEmptyOrWhiteSpace();
        }

        /// <summary>
        /// Runs a new connection test on every call. No result is cached.
        /// </summary>
        public override Boolean TestConnectionIsValid()
        {
            // Unlike the test button and UserValidate, this changes no labels and only returns the
            // outcome.
            return viewModelSimpleSettings.TestSettings().IsOk;
        }

        /// <summary>
        /// Handler for the edit's browse button, wired in InitializeComponent.
        /// </summary>
        private void fileCommercialButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Open the dialog on the current file and its folder when a path is already set.
            if (!STRUtils.IsNullOrEmpty(fileCommercialButtonEdit.Text))
            {
                this.sageOpenFileDialog.FileName = fileCommercialButtonEdit.Text;
                this.sageOpenFileDialog.InitialDirectory = FilesUtils.ExtractDirFileName(fileCommercialButtonEdit.Text);
            }
            if (this.sageOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which re-enables the test button.
                fileCommercialButtonEdit.Text = this.sageOpenFileDialog.FileName;
            }
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // The test runs on the UI thread, so the wait cursor stays until it returns.
            Cursor = Cursors.WaitCursor;
            // Clicking the button takes focus from the text box, which validates it and pushes its
            // text into the model before this test runs.
            IResult lTest = viewModelSimpleSettings.TestSettings();
            if (lTest.IsOk)
            {
                lblResultConnectionOK.Visible = true;
                lblResultConnectionKO.Visible = false;
                lblResult.Visible = false;
            }
            else
            {
                lblResultConnectionKO.Visible = true;
                lblResultConnectionOK.Visible = false;
                lblResult.Visible = true;
                lblResult.Text = lTest.ErrorDetails;
                if (lTest.IsWarning)
                {
                    lblDatabasePassword.Visible = true;
                    PasswordSageTxt.Visible = true;
                }
            }
            Cursor = Cursors.Default;
        }

        private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Opens the guide address found on Load. The link is hidden when that address is
            // empty.
            ShellCmdUtils.ShellOpenFile(this._UrlGuide);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most text, positions and sizes come from the resource file through ApplyResources. The
        /// code here sets colors, the password mask, the dialog's default gcm extension and the
        /// event wiring.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sage100cv5_QuickConnectSettings));
            ofdFolderPath = new System.Windows.Forms.OpenFileDialog();
            ofdExecutablePath = new System.Windows.Forms.OpenFileDialog();
            loginSageTxt = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            lblResult = new System.Windows.Forms.Label();
            lblResultConnectionKO = new System.Windows.Forms.Label();
            lblResultConnectionOK = new System.Windows.Forms.Label();
            btnTestConnection = new System.Windows.Forms.Button();
            PasswordSageTxt = new System.Windows.Forms.TextBox();
            lblDatabasePassword = new System.Windows.Forms.Label();
            lblExplanation = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            fileCommercialButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            sageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)fileCommercialButtonEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hyperLinkEdit1.Properties).BeginInit();
            SuspendLayout();
            // 
            // ofdFolderPath
            // 
            resources.ApplyResources(ofdFolderPath, "ofdFolderPath");
            // 
            // ofdExecutablePath
            // 
            ofdExecutablePath.FileName = "EBP.Invoicing.Application.exe";
            resources.ApplyResources(ofdExecutablePath, "ofdExecutablePath");
            // 
            // loginSageTxt
            // 
            resources.ApplyResources(loginSageTxt, "loginSageTxt");
            loginSageTxt.Name = "loginSageTxt";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // lblResult
            // 
            resources.ApplyResources(lblResult, "lblResult");
            lblResult.Name = "lblResult";
            // 
            // lblResultConnectionKO
            // 
            resources.ApplyResources(lblResultConnectionKO, "lblResultConnectionKO");
            lblResultConnectionKO.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            lblResultConnectionKO.Name = "lblResultConnectionKO";
            // 
            // lblResultConnectionOK
            // 
            resources.ApplyResources(lblResultConnectionOK, "lblResultConnectionOK");
            lblResultConnectionOK.ForeColor = System.Drawing.Color.FromArgb(124, 197, 118);
            lblResultConnectionOK.Name = "lblResultConnectionOK";
            // 
            // btnTestConnection
            // 
            btnTestConnection.BackColor = System.Drawing.Color.FromArgb(124, 197, 118);
            btnTestConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(btnTestConnection, "btnTestConnection");
            btnTestConnection.ForeColor = System.Drawing.Color.White;
            btnTestConnection.Name = "btnTestConnection";
            btnTestConnection.UseVisualStyleBackColor = false;
            btnTestConnection.Click += new System.EventHandler(btnTestConnection_Click);
            // 
            // PasswordSageTxt
            // 
            resources.ApplyResources(PasswordSageTxt, "PasswordSageTxt");
            PasswordSageTxt.Name = "PasswordSageTxt";
            PasswordSageTxt.UseSystemPasswordChar = true;
            // 
            // lblDatabasePassword
            // 
            resources.ApplyResources(lblDatabasePassword, "lblDatabasePassword");
            lblDatabasePassword.Name = "lblDatabasePassword";
            // 
            // lblExplanation
            // 
            resources.ApplyResources(lblExplanation, "lblExplanation");
            lblExplanation.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            lblExplanation.Name = "lblExplanation";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // fileCommercialButtonEdit
            // 
            resources.ApplyResources(fileCommercialButtonEdit, "fileCommercialButtonEdit");
            fileCommercialButtonEdit.Name = "fileCommercialButtonEdit";
            fileCommercialButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            fileCommercialButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(fileCommercialButtonEdit_ButtonClick);
            // 
            // sageOpenFileDialog
            // 
            sageOpenFileDialog.DefaultExt = "gcm";
            resources.ApplyResources(sageOpenFileDialog, "sageOpenFileDialog");
            // 
            // hyperLinkEdit1
            // 
            resources.ApplyResources(hyperLinkEdit1, "hyperLinkEdit1");
            hyperLinkEdit1.Name = "hyperLinkEdit1";
            hyperLinkEdit1.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor");
            hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            hyperLinkEdit1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            hyperLinkEdit1.Properties.Caption = resources.GetString("hyperLinkEdit1.Properties.Caption");
            hyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(hyperLinkEdit1_OpenLink);
            // 
            // Sage100cv5_QuickConnectSettings
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(hyperLinkEdit1);
            Controls.Add(loginSageTxt);
            Controls.Add(label2);
            Controls.Add(lblResult);
            Controls.Add(lblResultConnectionKO);
            Controls.Add(lblResultConnectionOK);
            Controls.Add(btnTestConnection);
            Controls.Add(PasswordSageTxt);
            Controls.Add(lblDatabasePassword);
            Controls.Add(lblExplanation);
            Controls.Add(label1);
            Controls.Add(fileCommercialButtonEdit);
            Name = "Sage100cv5_QuickConnectSettings";
            Load += new System.EventHandler(Sage100c_Load);
            ((System.ComponentModel.ISupportInitialize)fileCommercialButtonEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)hyperLinkEdit1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
