/*
 * Lets the user enter the Sage data file path, user name and password for one account, test the
 * connection and save. On Load the settings for AccountID are read, or a new empty object is
 * created. The three text boxes are then bound to DataPath, UserName and Password, and the guide
 * link is shown only if a guide URL is found. The test button is enabled only while the path is
 * non-blank. The test button and UserValidate both call TestSettings and show the OK or KO label;
 * UserValidate also saves on success, and a warning result reveals the password field.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ox.WinApplicationServices.Helpers;


namespace Ox.QuickConnect.UI.Sage100cv7
{
    /// <summary>
    /// This class represents the Sage 100c v7 settings
    /// </summary>
    public class Sage100cv7_QuickConnectSettings : OxSharedUserControl
    {

        #region Properties

        /// <summary>
        /// GuideUrl
        /// </summary>
        private string _UrlGuide;

        /// <summary>
        /// ModelSimpleSettings
        /// </summary>
        private Sage100cv7QuickConnectSettings viewModelSimpleSettings { get; set; }

        #endregion

        #region Controls

        private IContainer components;
        private OpenFileDialog ofdFolderPath;
        private OpenFileDialog ofdExecutablePath;
        private TextBox loginSageTxt;
        private Label label2;
        private Label lblResult;
        private Label lblResultConnectionKO;
        private Label lblResultConnectionOK;
        private Button btnTestConnection;
        /// <summary>
        /// Masked input, made visible when a connection test returns a warning.
        /// </summary>
        private TextBox PasswordSageTxt;
        private Label lblDatabasePassword;
        private Label lblExplanation;
        private Label label1;
        /// <summary>
        /// Holds the data file path; its button opens sageOpenFileDialog, and its TextChanged
        /// handler refreshes the test button state.
        /// </summary>
        private ButtonEdit fileCommercialButtonEdit;
        /// <summary>
        /// Browse dialog with the default extension gcm, pre-filled from the current path before it
        /// is shown.
        /// </summary>
        private OpenFileDialog sageOpenFileDialog;
        private HyperLinkEdit hyperLinkEdit1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constucteur
        /// </summary>
        public Sage100cv7_QuickConnectSettings()
        {
            // Layout, texts and initial visibility come from the resource file through
            // ApplyResources; settings are loaded in the Load handler.
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Page loading
        /// </summary>
        private void Sage100c_Load(object sender, EventArgs e)
        {
            //Get settings
            viewModelSimpleSettings = Sage100cv7QuickConnectSettings.GetSage100cv7SimpleSettings(AccountID);

            //Init ui layout
            if (viewModelSimpleSettings == null) viewModelSimpleSettings = new Sage100cv7QuickConnectSettings();

            //Init binding
            InitBinding();

            //Guide
            _UrlGuide = CheckGuides.CheckGuide("SageFRQuickConnectGuide");
            // The link stays hidden when CheckGuide returns null, empty or whitespace, so it can
            // only be clicked with a non-blank URL.
            hyperLinkEdit1.Visible = !STRUtils.IsNullOrEmptyOrWhiteSpace(_UrlGuide);
        }

        /// <summary>
        /// Validate and save data
        /// </summary>
        /// <returns></returns>
        public override bool UserValidate()
        {
            //Check before the folder path isn't empty
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(viewModelSimpleSettings.DataPath))
            {
                // A blank path rejects validation without running a test and hides all three
                // result labels, so no earlier outcome stays on screen.
                this.lblResultConnectionOK.Visible = this.lblResultConnectionKO.Visible = this.lblResult.Visible = false;
                return false;
            }

            //Test connector Settings
            IResult result = viewModelSimpleSettings.TestSettings();

            if (result.IsOk)
            {
                this.lblResultConnectionOK.Visible = true;
                this.lblResultConnectionKO.Visible = false;
                this.lblResult.Visible = false;

                //Save settings
                IResult resultSave = viewModelSimpleSettings.Save(AccountID);
                // Saved under the same AccountID used to load, so the next Load reads these values
                // back.
                if (resultSave.IsOk)
                {
                    return true;
                }
                // A save failure reuses lblResult while the OK label stays visible, which
                // separates a good connection from a failed save.
                this.lblResult.Visible = true;
                this.lblResult.Text = resultSave.ErrorDetails;
                return false;
            }
            else
            {
                this.lblResultConnectionKO.Visible = true;
                this.lblResultConnectionOK.Visible = false;
                this.lblResult.Visible = true;
                this.lblResult.Text = result.ErrorDetails;

                // A warning result reveals the password box and its label so a password can be
                // entered before retrying.
                if (result.IsWarning)
                {
                    this.lblDatabasePassword.Visible = true;
                    this.PasswordSageTxt.Visible = true;
                }

                return false;
            }
        }

        /// <summary>
        /// Init the bindngs
        /// </summary>
        private void InitBinding()
        {
            //Bindings Controls
            this.fileCommercialButtonEdit.DataBindings.Add(new Binding("Text", viewModelSimpleSettings, "DataPath"));
            this.loginSageTxt.DataBindings.Add(new Binding("Text", viewModelSimpleSettings, "UserName"));
            // These bindings use the default update mode, so the model properties change when a
            // control validates rather than on each keystroke.
            this.PasswordSageTxt.DataBindings.Add(new Binding("Text", viewModelSimpleSettings, "Password"));

            //Init Control state
            btnTestConnectionControlEnabled();

            //Bind event
            this.fileCommercialButtonEdit.TextChanged += ((sender, arg) => { btnTestConnectionControlEnabled(); });
            // Only the path decides the button state, but edits in either box trigger the check.
            this.loginSageTxt.TextChanged += ((sender, e) => { btnTestConnectionControlEnabled(); });
        }

        /// <summary>
        /// Enable button test connection
        /// </summary>
        private void btnTestConnectionControlEnabled()
        {
            btnTestConnection.Enabled = !STRUtils.IsNullOrEmptyOrWhiteSpace(this.fileCommercialButtonEdit.Text);
        }


        #region SimplifyConnection


        /// <summary>
        /// Check if the connection
        /// </summary>
        /// <returns></returns>
        public override bool TestConnectionIsValid()
        {
            // Only IsOk counts, so a warning result also makes the connection invalid.
            return viewModelSimpleSettings.TestSettings().IsOk;
        }

        #endregion

        /// <summary>
        /// Loads sage folder
        /// </summary>
        private void fileCommercialButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A non-empty path seeds the dialog's file name and starting folder; an empty one
            // leaves them as they were from the last use.
            if (!STRUtils.IsNullOrEmpty(fileCommercialButtonEdit.Text))
            {
                sageOpenFileDialog.FileName = fileCommercialButtonEdit.Text;
                sageOpenFileDialog.InitialDirectory = FilesUtils.ExtractDirFileName(fileCommercialButtonEdit.Text);
            }

            // Cancelling the dialog leaves the path unchanged.
            if (sageOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which refreshes the test button state.
                fileCommercialButtonEdit.Text = sageOpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// Test connection
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous TestSettings call and is reset once the
            // labels are updated.
            this.Cursor = Cursors.WaitCursor;

            // Same result display as UserValidate, but nothing is saved here.
            IResult result = viewModelSimpleSettings.TestSettings();

            if (result.IsOk)
            {
                this.lblResultConnectionOK.Visible = true;
                this.lblResultConnectionKO.Visible = false;
                this.lblResult.Visible = false;
            }
            else
            {
                this.lblResultConnectionKO.Visible = true;
                this.lblResultConnectionOK.Visible = false;
                this.lblResult.Visible = true;
                this.lblResult.Text = result.ErrorDetails;

                if (result.IsWarning)
                {
                    this.lblDatabasePassword.Visible = true;
                    this.PasswordSageTxt.Visible = true;
                }
            }

            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Open access to the QuickConnect page with detail instructions for connecting to sage100cv7
        /// </summary>
        private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Open browser on the guide page
            ShellCmdUtils.ShellOpenFile(_UrlGuide);
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Sage100cv7_QuickConnectSettings));
            this.ofdFolderPath = new OpenFileDialog();
            this.ofdExecutablePath = new OpenFileDialog();
            this.loginSageTxt = new TextBox();
            this.label2 = new Label();
            this.lblResult = new Label();
            this.lblResultConnectionKO = new Label();
            this.lblResultConnectionOK = new Label();
            this.btnTestConnection = new Button();
            this.PasswordSageTxt = new TextBox();
            this.lblDatabasePassword = new Label();
            this.lblExplanation = new Label();
            this.label1 = new Label();
            this.fileCommercialButtonEdit = new ButtonEdit();
            this.sageOpenFileDialog = new OpenFileDialog();
            this.hyperLinkEdit1 = new HyperLinkEdit();
            ((ISupportInitialize)(this.fileCommercialButtonEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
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
            this.lblResultConnectionKO.ForeColor = Color.FromArgb(157, 57, 45);
            this.lblResultConnectionKO.Name = "lblResultConnectionKO";
            // 
            // lblResultConnectionOK
            // 
            resources.ApplyResources(this.lblResultConnectionOK, "lblResultConnectionOK");
            this.lblResultConnectionOK.ForeColor = Color.FromArgb(124, 197, 118);
            this.lblResultConnectionOK.Name = "lblResultConnectionOK";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.BackColor = Color.FromArgb(124, 197, 118);
            this.btnTestConnection.Cursor = Cursors.Hand;
            resources.ApplyResources(this.btnTestConnection, "btnTestConnection");
            this.btnTestConnection.ForeColor = Color.White;
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.UseVisualStyleBackColor = false;
            this.btnTestConnection.Click += new EventHandler(this.btnTestConnection_Click);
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
            this.lblExplanation.ForeColor = Color.FromArgb(157, 57, 45);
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
            this.fileCommercialButtonEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.fileCommercialButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.fileCommercialButtonEdit_ButtonClick);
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
            this.hyperLinkEdit1.Properties.Appearance.BackColor = ((Color)(resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor")));
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.ButtonsStyle = BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = resources.GetString("hyperLinkEdit1.Properties.Caption");
            this.hyperLinkEdit1.OpenLink += new OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
            // 
            // Sage100cv7_QuickConnectSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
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
            this.Name = "Sage100cv7_QuickConnectSettings";
            this.Load += new EventHandler(this.Sage100c_Load);
            ((ISupportInitialize)(this.fileCommercialButtonEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
