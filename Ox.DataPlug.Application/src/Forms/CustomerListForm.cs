/*
 * Hosts a CustomerUserControl in a window that takes its size from the application settings when
 * one was saved. On closing, it writes the window's size and position back to those settings and
 * asks the control to save its layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.UserControls;
using DordeVel.UI;

namespace Ox.DataPlug.Application.Forms
{
    public class CustomerListForm : OxForm
    {
        private System.ComponentModel.IContainer components;
        private CustomerUserControl customerUserControl;

        public CustomerListForm(bool enableContextMenu)
        {
            // This must run first because it creates customerUserControl, which the last line of
            // the constructor uses.
            InitializeComponent();
            // A stored size is used only when both sides are positive, so an unset (0, 0) keeps
            // the designer size.
            if (Settings.Default.UserListSize.Width > 0)
                if (Settings.Default.UserListSize.Height > 0)
                    this.Size = Ox.DataPlug.Application.Properties.Settings.Default.UserListSize;
            customerUserControl._EnableContextMenu = enableContextMenu;
        }

        private void UserListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Default.UserListSize = this.Size;
            Settings.Default.UserListLocation = this.Location;
            customerUserControl.SaveLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerListForm));
            this.customerUserControl = new CustomerUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // customerUserControl
            // 
            resources.ApplyResources(this.customerUserControl, "customerUserControl");
            this.customerUserControl.Name = "customerUserControl";
            // 
            // UserListForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customerUserControl);
            this.Name = "UserListForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserListForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
