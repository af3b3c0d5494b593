/*
 * Lets the user pick a data account, or create one through the quick-connect welcome wizard, and
 * closes with OK or Cancel. The embedded account control holds the list, the selection and the
 * exit flag, and the form's buttons read from it before closing. The New button picks a wizard
 * mode from the application's init state, quick-connect state and plug mode. It detaches the main
 * form's identity handlers before the wizard call and reattaches them afterwards. OK first applies
 * the selected token and, before initialization, also needs a connector configuration check; both
 * OK and Cancel can enable schedulers when the app domain's StartScheduler flag is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel;

using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.UserControls;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Scheduling;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Account picker dialog. It returns OK once an account is selected or a new one is created
    /// through the welcome wizard, and Cancel otherwise.
    /// </summary>
    public class AccountListForm : OxForm
    {
        #region Private

        /// <summary>
        /// Created in the constructor with this form as its argument.
        /// </summary>
        private AllSchedulersSync allSchedulersSync;

        /// <summary>
        /// Backs CanDelete. It is assigned only outside design mode, so in the designer it keeps
        /// its default of false.
        /// </summary>
        private bool _canDelete;

        private System.ComponentModel.IContainer components = null;
        private AccountUserControl accountUserControl;
        private OxButton cancelButton;
        private OxButton oKButton;
        private OxButton newButton;
        private System.Windows.Forms.PictureBox pictureBox1;

        #endregion Private

        #region Public

        /// <summary>
        /// Set once by the constructor and never changed afterwards.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return this._canDelete;
            }
        }

        #endregion

        /// <summary>
        /// The flag is stored and the controls are built only outside design mode, so in the
        /// designer every control field stays null.
        /// </summary>
        public AccountListForm(bool canDelete)
        {
            // The main form is made the owner before the design-mode check, so this also runs in
            // the designer.
            this.Owner = DordeVel.OxApplication.CurrentApplication.ContextApplication.MainForm;
            if (!this.DesignMode)
            {
                this._canDelete = canDelete;
                this.InitializeComponent();
                // Created after InitializeComponent, so the form passed in already has its
                // controls.
                this.allSchedulersSync = new AllSchedulersSync(this);
            }
        }

        /// <summary>
        /// When set, Cancel closes the whole application instead of only this dialog.
        /// </summary>
        public void SetExitApp(bool exitApp)
        {
            // Call this only after construction outside design mode, because accountUserControl is
            // created by InitializeComponent and is null otherwise.
            this.accountUserControl.ExitApp = exitApp;
        }

        #region Event handler

        /// <summary>
        /// Chooses one of three wizard paths: not yet initialized, public or connected, and private
        /// quick-connect. If initialization is done and neither mode condition holds, nothing
        /// happens. An exception from any branch reaches the outer catch and ends the method
        /// without a message.
        /// </summary>
        public void newButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Before initialization has finished, the wizard always runs in private
                // quick-connect mode. On OK the dialog closes and skips the mode-specific branches
                // below.
                if (!OxApplication.CurrentApplication.ContextApplication.InitDone)
                {
                    if (InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.PrivateQuickConnect, true, this) == System.Windows.Forms.DialogResult.OK)
                    {
                        //new creation ok init ok
                        try
                        {
                            this.Close();
                            this.DialogResult = DialogResult.OK;
                        }
                        catch (Exception)
                        {

                        }
                        return;
                    }
                    // Reached only when the wizard did not return OK, so the list is reloaded to
                    // show the accounts as they stand after the wizard.
                    this.accountUserControl.RefreshAccounList();
                }
                else if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.PublicQuickConnect
                ||
                OxApplication.CurrentApplication.DataPlugMode == Sys.OxComponentModel.DataPlugModeEnum.Connected)
                {
                    #region Public
                    // Stays null when the main form is not a Main, and then no handler is detached
                    // or reattached in this branch.
                    Main mAINpublicQuickConnect = null;
                    if (OxApplication.CurrentApplication.ContextApplication.MainForm is Main)
                    {
                        mAINpublicQuickConnect = (Main)OxApplication.CurrentApplication.ContextApplication.MainForm;
                    }

                    // The main form's identity handler is detached while the wizard runs and
                    // reattached after it, so the main form does not react to identity changes the
                    // wizard makes.
                    if (mAINpublicQuickConnect != null)
                    {
                        mAINpublicQuickConnect.Events_OnActivateIdentityChanged(false);
                        Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.BeforeIdentityChanged -= mAINpublicQuickConnect.OxSecurityPrincipal_BeforeIdentityChanged;
                    }

                    // The wizard runs in public quick-connect mode even when this branch was
                    // entered through the Connected plug mode.
                    if (InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.PublicQuickConnect, true, this) == System.Windows.Forms.DialogResult.OK)
                    {
                        //new creation ok init ok
                        try
                        {
                            this.Close();
                            this.DialogResult = DialogResult.OK;
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        this.accountUserControl.RefreshAccounList();
                    }
                    // Mode is forced back to Connected after the wizard, whether it returned OK or
                    // not.
                    OxApplication.CurrentApplication.ContextApplication.DataPlugMode = Sys.OxComponentModel.DataPlugModeEnum.Connected;
                    if (mAINpublicQuickConnect != null)
                    {
                        // Reattached after the mode reset, so the handler is back whether the
                        // wizard returned OK or not.
                        Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.BeforeIdentityChanged += mAINpublicQuickConnect.OxSecurityPrincipal_BeforeIdentityChanged;
                    }
                    #endregion
                }
                else if (OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.PrivateQuickConnect
                ||
                OxApplication.CurrentApplication.DataPlugMode == Sys.OxComponentModel.DataPlugModeEnum.PrivateQuickConnect)
                {
                    #region Private
                    // Same pattern as the public branch, but typed against MainQuickConnect; with
                    // any other main form type no handler is touched.
                    MainQuickConnect mainQuickConnect = null;
                    if (OxApplication.CurrentApplication.ContextApplication.MainForm is MainQuickConnect)
                    {
                        mainQuickConnect = (MainQuickConnect)OxApplication.CurrentApplication.ContextApplication.MainForm;
                    }

                    // Both identity handlers of the quick-connect main form are detached for the
                    // wizard and restored in backToOldMode.
                    if (mainQuickConnect != null)
                    {
                        Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.BeforeIdentityChanged -= mainQuickConnect.OxSecurityPrincipal_BeforeIdentityChanged;
                        Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.IdentityChanged -= mainQuickConnect.OxSecurityPrincipal_IdentityChanged;
                    }

                    // Here the wizard always runs in private mode, even when the branch was
                    // entered through the plug mode and not through the quick-connect state.
                    if (InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.PrivateQuickConnect, true, this) == System.Windows.Forms.DialogResult.OK)
                    {
                        //new creation ok init ok
                        try
                        {
                            this.Close();
                            this.DialogResult = DialogResult.OK;
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        this.accountUserControl.RefreshAccounList();
                    }
                    #region backToOldMode
                    if (mainQuickConnect != null)
                    {
                        Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.BeforeIdentityChanged += mainQuickConnect.OxSecurityPrincipal_BeforeIdentityChanged;
                        Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.IdentityChanged += mainQuickConnect.OxSecurityPrincipal_IdentityChanged;
                    }
                    #endregion

                    #endregion
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closing with OK happens in one of two ways depending on InitDone, and the scheduler step
        /// below runs in both cases once a token has been set.
        /// </summary>
        private void oKButton_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a selected account token could be set.
            if (this.accountUserControl.SetCurrentSelectedToken())
            {
                #region before closing check       

                if (!OxApplication.CurrentApplication.ContextApplication.InitDone)
                {
                    // Before initialization the dialog stays open unless the connector
                    // configuration check passes.
                    if (InnerServicesHelperQuickConnect.CheckConnectorConfigurationToLoad(this).IsOk)
                    {
                        this.Close();
                        this.DialogResult = DialogResult.OK;
                    }

                }
                else
                {
                    this.Close();
                    this.DialogResult = DialogResult.OK;
                }

                #endregion

                // Schedulers of the data account are enabled whenever a token was set, independent
                // of the configuration check above.
                if (Sys.OxComponentModel.OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
                {
                    // Runs after SetCurrentSelectedToken, so DataAccount is read after the
                    // selection has been applied. It enables only that account's active scheduler,
                    // together with its task history.
                    OxRuntimeScheduler.SetEnableWithTaskHistory(Ox.DataPlug.Application.Helper.InnerServicesHelper.DataAccount.ActiveScheduler);
                }
            }
        }

        /// <summary>
        /// The dialog result is Cancel even when ExitApp then closes the whole application.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
            // ExitApp comes from SetExitApp and defaults to false in the designer setup.
            if (this.accountUserControl.ExitApp)
            {
                // Closes the application through OxApplication. The scheduler step below still
                // follows in this handler once the call returns.
                DordeVel.OxApplication.Close();
            }

            // Schedulers are restarted on cancel only in Connected mode and only when the app
            // domain allows scheduling.
            if (OxApplication.CurrentApplication.DataPlugMode == Sys.OxComponentModel.DataPlugModeEnum.Connected)
            {
                // Uses the plugin services host to enable schedulers, unlike OK, which enables
                // only the data account's active scheduler.
                if (Sys.OxComponentModel.OxAppDomainManager.CurrentAppDomainContext.StartScheduler)
                {
                    //Start timer scheduler
                    Sys.OxComponentModel.OxPlugIn.PluginServicesHost.Instance.EnableSchedulers();
                }
            }

        }


        #endregion

        /// <summary>
        /// Runs after the constructor. It repeats the design-mode check because accountUserControl
        /// exists only outside design mode.
        /// </summary>
        private void AccountListForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Preselects the account whose ID was last saved in the settings.
                this.accountUserControl.SelectAccount(Ox.DataPlug.Application.Properties.Settings.Default.AccountID);
            }
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true; the base form is
        /// disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts, positions and images come from the form's resources. The three button Click
        /// handlers and the Load handler are wired here, so renaming a handler means changing it
        /// here too. ExitApp starts as false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountListForm));
            this.cancelButton = new OxButton();
            this.oKButton = new OxButton();
            this.newButton = new OxButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.accountUserControl = new AccountUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // oKButton
            // 
            this.oKButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.oKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.oKButton, "oKButton");
            this.oKButton.Name = "oKButton";
            this.oKButton.UseVisualStyleBackColor = true;
            this.oKButton.Click += new System.EventHandler(this.oKButton_Click);
            // 
            // newButton
            // 
            this.newButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("newButton.Appearance.BackColor")));
            this.newButton.Appearance.Options.UseBackColor = true;
            this.newButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.newButton.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.newButton, "newButton");
            this.newButton.Name = "newButton";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // accountUserControl
            // 
            this.accountUserControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("accountUserControl.Appearance.BackColor")));
            this.accountUserControl.Appearance.Options.UseBackColor = true;
            this.accountUserControl.ExitApp = false;
            resources.ApplyResources(this.accountUserControl, "accountUserControl");
            this.accountUserControl.Name = "accountUserControl";
            // 
            // AccountListForm
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("AccountListForm.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.oKButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.accountUserControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AccountListForm";
            this.Load += new System.EventHandler(this.AccountListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
