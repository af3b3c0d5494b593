/*
 * Edits the Sage connection settings for the current account: data file path, login and password,
 * bound to a view model loaded on Load or created empty. The test button and UserValidate both
 * call TestSettings and show the outcome through the OK/KO labels and an error text; only
 * UserValidate also calls Save(AccountID), returning true when both test and save succeed. A guide
 * link is shown only when a guide URL is found.
 */
using IxdeNia.Sys.Utils;
using DevExpress.XtraEditors.Controls;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Windows.Forms;
using Ox.WinApplicationServices.Helpers;
namespace Ox.QuickConnect.UI.Sage100cv6
{
    /// <summary>
    /// Provides some settings for the QuickConnect API
    /// </summary>
    public partial class Sage100cv6_QuickConnectSettings : OxSharedUserControl
    {
        #region Fields
        /// <summary>
        /// Guide URL looked up on load; the link is hidden when it is blank, so the click handler
        /// only runs with a non-blank value.
        /// </summary>
        private String _UrlGuide;

        private Sage100cv6QuickConnectSettings viewModelSimpleSettings;

        #endregion Fields
        public Sage100cv6_QuickConnectSettings()
        {
            InitializeComponent();
        }

        private void Sage100c_Load(object sender, EventArgs e)
        {
            viewModelSimpleSettings = Sage100cv6QuickConnectSettings.GetSage100cv6SimpleSettings(AccountID);
            if (viewModelSimpleSettings == null)
            {
                viewModelSimpleSettings = new Sage100cv6QuickConnectSettings();
            }
            InitBinding();
            _UrlGuide = CheckGuides.CheckGuide("SageFRQuickConnectGuide");
            hyperLinkEdit1.Visible = !STRUtils.IsNullOrEmptyOrWhiteSpace(_UrlGuide);
        }

        public override bool UserValidate()
        {
            // A blank data path fails validation without running the test and hides every result
            // label.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(viewModelSimpleSettings.DataPath))
            {
                lblResultConnectionOK.Visible = lblResult.Visible = lblResultConnectionKO.Visible = false;
                return false;
            }
            // Save is attempted only after a successful test; a save failure keeps the OK label
            // visible and shows the save error below it.
            IResult result = viewModelSimpleSettings.TestSettings();
            if (result.IsOk)
            {
                lblResultConnectionOK.Visible = true;
                lblResultConnectionKO.Visible = false;
                lblResult.Visible = false;
                IResult resultSave = viewModelSimpleSettings.Save(AccountID);
                if (resultSave.IsOk)
                {
                    return true;
                }
                this.lblResult.Visible = true;
                this.lblResult.Text = resultSave.ErrorDetails;
                return false;
            }
            lblResultConnectionKO.Visible = true;
            lblResultConnectionOK.Visible = false;
            lblResult.Visible = true;
            lblResult.Text = result.ErrorDetails;
            // A warning result reveals the password field, so the user can enter one and validate
            // again.
            if (result.IsWarning)
            {
                lblDatabasePassword.Visible = true;
                PasswordSageTxt.Visible = true;
            }
            return false;
        }


        private void InitBinding()
        {
            this.fileCommercialButtonEdit.DataBindings.Add(new Binding("Text", viewModelSimpleSettings, "DataPath"));
            this.loginSageTxt.DataBindings.Add(new Binding("Text", viewModelSimpleSettings, "UserName"));
            this.PasswordSageTxt.DataBindings.Add(new Binding("Text", viewModelSimpleSettings, "Password"));
            // Evaluated once now and again on each path or login edit; only the path decides, so
            // an empty login still leaves the button enabled.
            btnTestConnectionControlEnabled();
            this.fileCommercialButtonEdit.TextChanged += (s, o) => btnTestConnectionControlEnabled();
            this.loginSageTxt.TextChanged += (s, o) => btnTestConnectionControlEnabled();
        }

        private void btnTestConnectionControlEnabled()
        {
            this.btnTestConnection.Enabled = !STRUtils.IsNullOrEmptyOrWhiteSpace(fileCommercialButtonEdit.Text);
        }


        /// <summary>
        /// Runs the same test as the button but changes no labels.
        /// </summary>
        public override bool TestConnectionIsValid()
        {
            return viewModelSimpleSettings.TestSettings().IsOk;
        }

        private void fileCommercialButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Starts the dialog at the current file and its folder when a path is already entered.
            if (!STRUtils.IsNullOrEmpty(fileCommercialButtonEdit.Text))
            {
                sageOpenFileDialog.FileName = fileCommercialButtonEdit.Text;
                sageOpenFileDialog.InitialDirectory = FilesUtils.ExtractDirFileName(fileCommercialButtonEdit.Text);

            }
            if (this.sageOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which re-enables the test button for the chosen
                // path.
                fileCommercialButtonEdit.Text = sageOpenFileDialog.FileName;
            }
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while TestSettings runs and restores it afterwards; unlike
            // UserValidate, nothing is saved.
            this.Cursor = Cursors.WaitCursor;
            IResult r = viewModelSimpleSettings.TestSettings();
            if (r.IsOk)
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
                lblResult.Text = r.ErrorDetails;
                if (r.IsWarning)
                {
                    lblDatabasePassword.Visible = true;
                    PasswordSageTxt.Visible = true;
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void hyperLinkEdit1_OpenLink(object sender, OpenLinkEventArgs e)
        {
            ShellCmdUtils.ShellOpenFile(_UrlGuide);
        }

    }
}
