/*
 * Builds the quick-connect main window by hand. It adds a menu strip with an entry that opens the
 * account list as a modal dialog, an entry that closes the window, a hidden technical menu, and
 * connector items that are created hidden and never added to any menu. Those items, the tool strip
 * and the plug-in loader are handed out through the IOxMainForm properties. The window subscribes
 * to the static identity events of OxSecurityPrincipal in its constructor and unsubscribes in
 * OnFormClosed. Between those two points, an account change first closes the windows this one owns
 * and then puts the new account name in the title.
 */
using System;
using System.Windows.Forms;
using DordeVel.OxPlugIn;
using DordeVel.UI;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;

namespace Ox.DataPlug.Application
{
    /// <summary>
    /// Main window of the quick-connect mode: it hosts the one connector the mode loads and
    /// follows the signed-in account. The connector entries stay hidden: only the connectors
    /// allowed in quick connect load here, through their handlers.
    /// </summary>
    [RegisterMainForm("MAINQUICKCONNECT", IsMainClasse = true)]
    public class MainQuickConnect : OxForm, IOxMainForm
    {
        private readonly MenuStrip menuStrip = new MenuStrip();
        /// <summary>
        /// The tool strip and the loader are created with the form and never replaced, so
        /// ToolStripPlugin and PlugInLoader always return these same instances.
        /// </summary>
        private readonly OxToolStripPlugin toolStripPlugin = new OxToolStripPlugin();
        private readonly OxPlugInComponent plugInLoader = new OxPlugInComponent();

        public MainQuickConnect()
        {
            this.Name = "MainQuickConnect";
            // The title starts without the account name; OnShown and the identity-change handler
            // later set it to this title, then " - ", then the account name.
            this.Text = OxForm.TitleApplication;
            this.Width = 600;
            this.Height = 400;

            ToolStripMenuItem fileMenu = new ToolStripMenuItem(SR.ValnetiaDataPlug);
            // The account list is shown modally with this window as owner and is disposed by the
            // using block when it closes; the false argument is passed as it stands.
            fileMenu.DropDownItems.Add(new ToolStripMenuItem("Comptes...", null, (s, e) => { using (var f = new AccountListForm(false)) f.ShowDialog(this); }));
            fileMenu.DropDownItems.Add(new ToolStripMenuItem(SR.Close, null, (s, e) => Close()));
            // The technical menu is added to the strip but stays hidden unless code holding the
            // TechnicalMenu property makes it visible.
            this.TechnicalMenu = new ToolStripMenuItem("Technique") { Visible = false };
            this.menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, this.TechnicalMenu });
            // Each connector gets its own hidden item, and none is placed in the menu strip, so
            // unless other code puts one in a menu they exist only behind the IOxMainForm
            // properties.
            this.Sagei7GestionCommercialev9ToolStripMenuItem = ConnectorItem();
            this.Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem = ConnectorItem();
            this.Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem = ConnectorItem();
            this.Sage100GestionCommerciale_100_c_v6_ToolStripMenuItem = ConnectorItem();
            this.Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem = ConnectorItem();
            this.Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem = ConnectorItem();
            this.SageUK2017ToolStripMenuItem = ConnectorItem();
            this.SageUK2018ToolStripMenuItem = ConnectorItem();
            this.SageUK2019ToolStripMenuItem = ConnectorItem();
            this.SageUK2020ToolStripMenuItem = ConnectorItem();
            this.SageUK2021ToolStripMenuItem = ConnectorItem();
            this.SageUK2022ToolStripMenuItem = ConnectorItem();
            this.SageUK200ToolStripMenuItem = ConnectorItem();
            this.SageMurano_ToolStripMenuItem = ConnectorItem();
            this.CielToolStripMenuItem = ConnectorItem();
            this.EBPToolStripMenuItem = ConnectorItem();
            this.OpenScriptToolStripMenuItem = ConnectorItem();
            // MainMenuStrip makes this strip the form's main menu for keyboard activation, while
            // adding it to Controls is what displays it.
            this.MainMenuStrip = this.menuStrip;
            this.Controls.Add(this.menuStrip);

            // Links the tool strip to the same loader instance that PlugInLoader returns.
            this.toolStripPlugin.Loader = this.plugInLoader;

            // These events are reached through the type, so they are static and keep a reference
            // to this window until OnFormClosed removes the handlers; without that step a closed
            // window would stay reachable and keep reacting to account changes.
            OxSecurityPrincipal.BeforeIdentityChanged += OxSecurityPrincipal_BeforeIdentityChanged;
            OxSecurityPrincipal.IdentityChanged += OxSecurityPrincipal_IdentityChanged;
        }

        #region IOxMainForm
        public OxToolStripPlugin ToolStripPlugin { get { return toolStripPlugin; } }
        public OxPlugInComponent PlugInLoader { get { return plugInLoader; } }
        public ToolStripMenuItem Sagei7GestionCommercialev9ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v6_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2017ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem CielToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2018ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2019ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2020ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2021ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK2022ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem TechnicalMenu { get; private set; }
        public ToolStripMenuItem SageMurano_ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SageUK200ToolStripMenuItem { get; private set; }
        public ToolStripMenuItem EBPToolStripMenuItem { get; private set; }
        public ToolStripMenuItem OpenScriptToolStripMenuItem { get; private set; }
        #endregion

        /// <summary>
        /// Runs before the signed-in account changes, closing every window this one owns so none of
        /// them outlives the previous identity.
        /// </summary>
        public void OxSecurityPrincipal_BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            foreach (Form form in OwnedForms)
                form.Close();
        }

        /// <summary>
        /// If the event is raised off the UI thread, the same handler is queued on the UI thread
        /// with BeginInvoke and this call returns, so Text is only ever set on the UI thread.
        /// </summary>
        public void OxSecurityPrincipal_IdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<object, IOxIdentityChangedArgs>(OxSecurityPrincipal_IdentityChanged), sender, args);
                return;
            }
            Text = OxForm.TitleApplication + " - " + InnerServicesHelper.AccountName;
        }

        /// <summary>
        /// The splash screen is closed only once this window has appeared, and the title then gains
        /// the current account name.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Program.CloseSplashForm();
            Text = OxForm.TitleApplication + " - " + InnerServicesHelper.AccountName;
        }

        /// <summary>
        /// Removes exactly the two handlers the constructor added, before the base call finishes
        /// closing.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            OxSecurityPrincipal.BeforeIdentityChanged -= OxSecurityPrincipal_BeforeIdentityChanged;
            OxSecurityPrincipal.IdentityChanged -= OxSecurityPrincipal_IdentityChanged;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Every call returns a new hidden item that has no text, image or click handler.
        /// </summary>
        private static ToolStripMenuItem ConnectorItem()
        {
            return new ToolStripMenuItem { Visible = false };
        }
    }
}
