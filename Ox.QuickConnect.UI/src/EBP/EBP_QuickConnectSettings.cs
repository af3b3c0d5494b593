/*
 * A WinForms user control that collects connection settings for one account on two tabs. The first
 * tab holds a configuration file path and a database password that starts hidden. The second holds
 * an executable path and an SDK login and password. EBP_Load fetches the account's settings
 * object, or creates an empty one, and binds its properties to the edit boxes, so edits are
 * written back into that object when a box is validated. The test button, TestConnectionIsValid
 * and UserValidate all run TestSettings on that object, and only UserValidate goes on to save it
 * under the same AccountID.
 */
namespace Ox.QuickConnect.UI.EBP
{
    using IxdeNia.Sys.Utils;
    using Ox.QuickConnect.UI.Resources;
    using Ox.Sys.OxServices.Contracts;
    using System;
    using Ox.WinApplicationServices.Helpers;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Settings panel for one account. The view model is loaded in Load, so handlers that call it
    /// assume Load has already run.
    /// </summary>
    public class EBP_QuickConnectSettings : OxSharedUserControl
    {
        /// <summary>
        /// Assigned only in EBP_Load, and the bindings hold this exact instance, so assigning a
        /// different object later would leave the boxes bound to the old one.
        /// </summary>
        private EBPQuickConnectSettings viewModelSimpleSettings;
        /// <summary>
        /// Filled in EBP_Load from CheckGuides, and hyperLinkEdit1 is shown only when it is
        /// non-blank.
        /// </summary>
        private string _UrlGuide;
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TextBox txbDbPassword;
        private Label lblDatabasePassword;
        private Label lblExplanation;
        private Label label1;
        private Button btnTestEBPFolder;
        private DevExpress.XtraEditors.ButtonEdit bedEBPConfigLocation;
        private TabPage tabPage2;
        private Label lblSDKUserPassword;
        private Label label2;
        private TextBox txbSDKUserPassword;
        private Label lblSDKUserLogin;
        private DevExpress.XtraEditors.ButtonEdit bedEBPExecutableLocation;
        private TextBox txbSDKUserLogin;
        private Label lblSDkHelp;
        private Label lblResultConnectionOK;
        private Label label3;
        private Label label4;
        private LinkLabel lnkDoc;
        private LinkLabel lnkFolder;
        private Label lblResultConnectionKO;
        private OpenFileDialog ofdFolderPath;
        private OpenFileDialog ofdExecutablePath;
        private Label lblResult;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        /// <summary>
        /// Used both as lnkDoc's link data and as the target of the HEAD request in
        /// lnkDoc_LinkClicked.
        /// </summary>
        private string _urlImportConfigVideo = @"http://dataplug.vendor.example/release/EBP/ExplicationImportConfig.mp4";

        public EBP_QuickConnectSettings()
        {
            // InitializeComponent creates tabControl1 and wires the other handlers, so the
            // DrawItem subscription has to come after it.
            this.InitializeComponent();
            // Owner drawing only takes effect if the tab control's DrawMode is OwnerDrawFixed.
            // Nothing here sets that mode.
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
        }

        private void bedEBPConfigLocation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // An empty result means the box holds no usable path, so the dialog opens in the
            // user's documents folder instead.
            string _InitDirectory = this.bedEBPConfigLocation.Text.ExtractDirFileName();
            if(_InitDirectory.Length > 0)
            {
                this.ofdFolderPath.InitialDirectory = _InitDirectory;
            }
            else
            {
                this.ofdFolderPath.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            try
            {
                // The box is changed only when the user confirms and a file name is present, so
                // cancelling leaves the current path untouched.
                if(this.ofdFolderPath.ShowDialog() == DialogResult.OK && this.ofdFolderPath.FileName.Length != 0)
                {
                    this.bedEBPConfigLocation.Text = this.ofdFolderPath.FileName;
                }
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack trace, so dialog errors still reach the
                // caller.
                throw;
            }
        }

        /// <summary>
        /// Follows the same pattern as the configuration picker, but ofdExecutablePath gets a
        /// preset FileName in InitializeComponent, and there is no try block, so dialog exceptions
        /// pass straight out.
        /// </summary>
        private void bedEBPExecutableLocation_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // With no usable path, the dialog falls back to Program Files.
            string _InitDirectory = this.bedEBPExecutableLocation.Text.ExtractDirFileName();
            if (_InitDirectory.Length > 0)
            {
                this.ofdExecutablePath.InitialDirectory = _InitDirectory;
            }
            else
            {
                this.ofdExecutablePath.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            if(this.ofdExecutablePath.ShowDialog() == DialogResult.OK && this.ofdExecutablePath.FileName.Length != 0)
            {
                this.bedEBPExecutableLocation.Text = this.ofdExecutablePath.FileName;
            }
        }

        /// <summary>
        /// The OK and KO labels are always set opposite to each other, and the error text appears
        /// only alongside KO.
        /// </summary>
        private void btnTestEBPFolder_Click(object sender, EventArgs e)
        {
            // A warning result also reveals the database password field, which stays hidden until
            // a test asks for it.
            IResult _Result = this.viewModelSimpleSettings.TestSettings();
            if(_Result.IsOk)
            {
                // A success also hides any error text left over from an earlier failed test.
                this.lblResultConnectionOK.Visible = true;
                this.lblResultConnectionKO.Visible = false;
                this.lblResult.Visible = false;
            }
            else
            {
                this.lblResultConnectionKO.Visible = true;
                this.lblResultConnectionOK.Visible = false;
                this.lblResult.Visible = true;
                this.lblResult.Text = _Result.ErrorDetails;
                // The password field is only ever shown, never hidden again, so it stays visible
                // after a later successful test.
                if(_Result.IsWarning)
                {
                    this.lblDatabasePassword.Visible = true;
                    this.txbDbPassword.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs the same test as the button but leaves the labels alone.
        /// </summary>
        public override bool TestConnectionIsValid()
        {
            // The host gets only the boolean, so a failure here shows the user no reason.
            IResult _Result = this.viewModelSimpleSettings.TestSettings();
            return _Result.IsOk;
        }

        /// <summary>
        /// Nothing is saved unless the connection test passes first. A failed save returns false
        /// and leaves the error text visible.
        /// </summary>
        public override bool UserValidate()
        {
            // Repeats the button's display logic so the user sees why validation stopped.
            IResult _Result = this.viewModelSimpleSettings.TestSettings();
            if(_Result.IsOk)
            {
                this.lblResultConnectionOK.Visible = true;
                this.lblResultConnectionKO.Visible = false;
                this.lblResult.Visible = false;

                // Saves under this control's AccountID, the same ID used when loading.
                var _SaveResult = viewModelSimpleSettings.Save(this.AccountID);
                if(_SaveResult.IsOk)
                {
                    return true;
                }
                else
                {
                    // When the test passes but the save fails, the OK label stays visible from the
                    // step above, and the save error is shown below it.
                    this.lblResult.Visible = true;
                    this.lblResult.Text = _SaveResult.ErrorDetails;
                    return false;
                }

            }
            else
            {
                this.lblResultConnectionKO.Visible = true;
                this.lblResultConnectionOK.Visible = false;
                this.lblResult.Visible = true;
                this.lblResult.Text = _Result.ErrorDetails;
                // A warning reveals the database password, as in the button handler, so the user
                // can fill it in before validating again.
                if (_Result.IsWarning)
                {
                    this.lblDatabasePassword.Visible = true;
                    this.txbDbPassword.Visible = true;
                }
                return false;
            }
        }

        /// <summary>
        /// Wired to the control's Load event in InitializeComponent, so it runs before the control
        /// is first shown.
        /// </summary>
        private void EBP_Load(object sender, EventArgs e)
        {
            // A null result means no settings exist for this account yet, so empty defaults are
            // bound instead.
            this.viewModelSimpleSettings = EBPQuickConnectSettings.GetEBPQuickConnectSettings(this.AccountID);
            if (this.viewModelSimpleSettings == null)
            {
                this.viewModelSimpleSettings = new EBPQuickConnectSettings();
            }
            // Binding must follow the null check, because the bindings hold on to this particular
            // instance.
            this.InitBinding();
            // The link range covers the first 19 characters of the label text. If the resource
            // text changes, this length must change too.
            this.lnkDoc.Links.Add(new LinkLabel.Link { Start = 0, Length = 19, LinkData = this._urlImportConfigVideo });
            // Length 48 has the same dependency on the label text. The folder is resolved against
            // the application base directory.
            this.lnkFolder.Links.Add(new LinkLabel.Link { Start = 0, Length = 48, LinkData = AppDomain.CurrentDomain.BaseDirectory + @"EBP\Exemple Import" });
            // The guide key is looked up once here, and hyperLinkEdit1_OpenLink reuses the stored
            // result.
            this._UrlGuide = CheckGuides.CheckGuide("EBPQuickConnectGuide");
            // The guide link is hidden when no guide URL is found.
            this.hyperLinkEdit1.Visible = !this._UrlGuide.IsNullOrEmptyOrWhiteSpace();
        }

        private void hyperLinkEdit1_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Opens the URL found in EBP_Load, and the link is visible only when that URL is
            // non-blank.
            _UrlGuide.ShellOpenFile();
        }

        private void InitBinding()
        {
            // Binds to view-model properties by name. A renamed property breaks the binding at
            // runtime, not at compile time.
            this.bedEBPConfigLocation.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "FolderPath"));
            // The password box is bound even while hidden, so a stored value is present in both
            // the box and the object whether or not it is shown.
            this.txbDbPassword.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "EBPDbPassword"));

            this.bedEBPExecutableLocation.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "ExecutablePath"));

            this.txbSDKUserLogin.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "SDKUser"));
            this.txbSDKUserPassword.DataBindings.Add(new Binding("Text", this.viewModelSimpleSettings, "SDKPassword"));

        }

        private void lnkDoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HttpWebResponse response = null;
            try
            {
                // The link data only gates the request. The HEAD request itself always targets
                // _urlImportConfigVideo, which is the data of the single link added in EBP_Load.
                if (!string.IsNullOrEmpty(e.Link.LinkData as string))
                {
                    // A HEAD request checks that the video exists before the browser opens. Only
                    // WebException is caught, and its message is shown as "file not found".
                    var request = (HttpWebRequest)WebRequest.Create(_urlImportConfigVideo);
                    request.Method = "HEAD";
                    // GetResponse throws WebException for error statuses such as 404, which sends
                    // control to the catch block and skips Process.Start.
                    response = (HttpWebResponse)request.GetResponse();
                    System.Diagnostics.Process.Start(e.Link.LinkData as string);
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, SR.FileNotFound, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Closing the response releases the connection even when Process.Start throws.
                if (response != null)
		{
                    response.Close();
                }
            }
        }

        private void lnkFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A missing folder is reported as the connector not being installed.
            if(Directory.Exists(e.Link.LinkData as string))
            {
                System.Diagnostics.Process.Start(e.Link.LinkData as string);
            } else
            {
                MessageBox.Show(SR.EBPConnectorNotInstalled, SR.DirectoryNotFound, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The selected tab is drawn on a white fill with CadetBlue text, and the others use the
        /// default background and the item's ForeColor. In both cases the text is centred in the
        /// rectangle from GetTabRect.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush;

            TabPage tabPage = this.tabControl1.TabPages[e.Index];

            // The text is placed in this rectangle, while the selected fill uses e.Bounds.
            Rectangle tabBounds = this.tabControl1.GetTabRect(e.Index);

            // An exact comparison is used, so a state with extra flags set alongside Selected
            // falls into the unselected branch.
            if (e.State == DrawItemState.Selected)
            {
                // Paint the tab header we'll be changing fore color for.
                brush = new SolidBrush(Color.CadetBlue);
                g.FillRectangle(Brushes.White, e.Bounds);
            }
            else
            {
                // Paint the rest of the tab headers with the standard fore color.
                brush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
            }

            // Set up our font and format for the header title only.
            Font tabFont = new Font("Arial", 10.0f, FontStyle.Bold, GraphicsUnit.Pixel);
            // The brush, font and format created here are never disposed, so each repaint
            // allocates new GDI objects.
            StringFormat stringFlags = new StringFormat();
            stringFlags.Alignment = StringAlignment.Center;
            stringFlags.LineAlignment = StringAlignment.Center;

            // Paint the text using a new format that will center it.
            g.DrawString(tabPage.Text, tabFont, brush, tabBounds, new StringFormat(stringFlags));
        }

        /// <summary>
        /// Disposes the designer container, then lets the base class dispose the child controls it
        /// owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // call does any work here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both tab pages and applies localized text, sizes and positions from the resource
        /// file. It also sets colours and masks both password boxes, and wires every handler except
        /// DrawItem. Layout is suspended during setup and resumed at the end, so controls are laid
        /// out once rather than after each addition.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EBP_QuickConnectSettings));
            this.ofdFolderPath = new OpenFileDialog();
            this.ofdExecutablePath = new OpenFileDialog();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblResult = new Label();
            this.lblResultConnectionKO = new Label();
            this.lblResultConnectionOK = new Label();
            this.txbDbPassword = new TextBox();
            this.lblDatabasePassword = new Label();
            this.lblExplanation = new Label();
            this.label1 = new Label();
            this.btnTestEBPFolder = new Button();
            this.bedEBPConfigLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.tabPage2 = new TabPage();
            this.label3 = new Label();
            this.lblSDkHelp = new Label();
            this.lnkFolder = new LinkLabel();
            this.lnkDoc = new LinkLabel();
            this.lblSDKUserPassword = new Label();
            this.label2 = new Label();
            this.txbSDKUserPassword = new TextBox();
            this.lblSDKUserLogin = new Label();
            this.bedEBPExecutableLocation = new DevExpress.XtraEditors.ButtonEdit();
            this.txbSDKUserLogin = new TextBox();
            this.label4 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.hyperLinkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bedEBPConfigLocation.Properties).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.bedEBPExecutableLocation.Properties).BeginInit();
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.White;
            this.tabPage1.Controls.Add(this.hyperLinkEdit1);
            this.tabPage1.Controls.Add(this.lblResult);
            this.tabPage1.Controls.Add(this.lblResultConnectionKO);
            this.tabPage1.Controls.Add(this.lblResultConnectionOK);
            this.tabPage1.Controls.Add(this.txbDbPassword);
            this.tabPage1.Controls.Add(this.lblDatabasePassword);
            this.tabPage1.Controls.Add(this.lblExplanation);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btnTestEBPFolder);
            this.tabPage1.Controls.Add(this.bedEBPConfigLocation);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // hyperLinkEdit1
            // 
            resources.ApplyResources(this.hyperLinkEdit1, "hyperLinkEdit1");
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = (Color)resources.GetObject("hyperLinkEdit1.Properties.Appearance.BackColor");
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.Caption = resources.GetString("hyperLinkEdit1.Properties.Caption");
            this.hyperLinkEdit1.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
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
            // txbDbPassword
            // 
            resources.ApplyResources(this.txbDbPassword, "txbDbPassword");
            this.txbDbPassword.Name = "txbDbPassword";
            this.txbDbPassword.UseSystemPasswordChar = true;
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
            // btnTestEBPFolder
            // 
            this.btnTestEBPFolder.BackColor = Color.FromArgb(124, 197, 118);
            this.btnTestEBPFolder.Cursor = Cursors.Hand;
            resources.ApplyResources(this.btnTestEBPFolder, "btnTestEBPFolder");
            this.btnTestEBPFolder.ForeColor = Color.White;
            this.btnTestEBPFolder.Name = "btnTestEBPFolder";
            this.btnTestEBPFolder.UseVisualStyleBackColor = false;
            this.btnTestEBPFolder.Click += new EventHandler(this.btnTestEBPFolder_Click);
            // 
            // bedEBPConfigLocation
            // 
            resources.ApplyResources(this.bedEBPConfigLocation, "bedEBPConfigLocation");
            this.bedEBPConfigLocation.Name = "bedEBPConfigLocation";
            this.bedEBPConfigLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bedEBPConfigLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bedEBPConfigLocation_ButtonClick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.White;
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.lblSDkHelp);
            this.tabPage2.Controls.Add(this.lnkFolder);
            this.tabPage2.Controls.Add(this.lnkDoc);
            this.tabPage2.Controls.Add(this.lblSDKUserPassword);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.txbSDKUserPassword);
            this.tabPage2.Controls.Add(this.lblSDKUserLogin);
            this.tabPage2.Controls.Add(this.bedEBPExecutableLocation);
            this.tabPage2.Controls.Add(this.txbSDKUserLogin);
            this.tabPage2.Controls.Add(this.label4);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            // 
            // label3
            // 
            this.label3.BackColor = SystemColors.Control;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblSDkHelp
            // 
            this.lblSDkHelp.BackColor = Color.Transparent;
            resources.ApplyResources(this.lblSDkHelp, "lblSDkHelp");
            this.lblSDkHelp.ForeColor = Color.FromArgb(157, 57, 45);
            this.lblSDkHelp.Name = "lblSDkHelp";
            // 
            // lnkFolder
            // 
            resources.ApplyResources(this.lnkFolder, "lnkFolder");
            this.lnkFolder.Name = "lnkFolder";
            this.lnkFolder.TabStop = true;
            this.lnkFolder.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkFolder_LinkClicked);
            // 
            // lnkDoc
            // 
            resources.ApplyResources(this.lnkDoc, "lnkDoc");
            this.lnkDoc.Name = "lnkDoc";
            this.lnkDoc.TabStop = true;
            this.lnkDoc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDoc_LinkClicked);
            // 
            // lblSDKUserPassword
            // 
            resources.ApplyResources(this.lblSDKUserPassword, "lblSDKUserPassword");
            this.lblSDKUserPassword.Name = "lblSDKUserPassword";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txbSDKUserPassword
            // 
            resources.ApplyResources(this.txbSDKUserPassword, "txbSDKUserPassword");
            this.txbSDKUserPassword.Name = "txbSDKUserPassword";
            this.txbSDKUserPassword.UseSystemPasswordChar = true;
            // 
            // lblSDKUserLogin
            // 
            resources.ApplyResources(this.lblSDKUserLogin, "lblSDKUserLogin");
            this.lblSDKUserLogin.Name = "lblSDKUserLogin";
            // 
            // bedEBPExecutableLocation
            // 
            resources.ApplyResources(this.bedEBPExecutableLocation, "bedEBPExecutableLocation");
            this.bedEBPExecutableLocation.Name = "bedEBPExecutableLocation";
            this.bedEBPExecutableLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bedEBPExecutableLocation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bedEBPExecutableLocation_ButtonClick);
            // 
            // txbSDKUserLogin
            // 
            resources.ApplyResources(this.txbSDKUserLogin, "txbSDKUserLogin");
            this.txbSDKUserLogin.Name = "txbSDKUserLogin";
            // 
            // label4
            // 
            this.label4.BackColor = SystemColors.Control;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // EBP_QuickConnectSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tabControl1);
            this.Name = "EBP_QuickConnectSettings";
            this.Load += new EventHandler(this.EBP_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.hyperLinkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bedEBPConfigLocation.Properties).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.bedEBPExecutableLocation.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
