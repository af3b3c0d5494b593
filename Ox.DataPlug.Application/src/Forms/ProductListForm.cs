/*
 * Hosts a ProductUserControl in a window that reopens with the size and position saved in the
 * application settings. On closing, it stores its current size and position there and has the
 * control save its layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.UserControls;
using DordeVel.UI;

namespace Ox.DataPlug.Application.Forms
{
    public class ProductListForm : OxForm
    {
        private System.ComponentModel.IContainer components;
        private ProductUserControl productUserControl1;

        public ProductListForm(bool enableContextMenu)
        {
            InitializeComponent();
            if (Settings.Default.ProductListSize.Width > 0)
                if (Settings.Default.ProductListSize.Height > 0)
                    this.Size = Ox.DataPlug.Application.Properties.Settings.Default.ProductListSize;
            // The position is restored only when both coordinates are positive, so a saved (0,
            // 250) or (-800, 100) keeps the designer's start position.
            if (Settings.Default.ProductListLocation.X > 0)
                if (Settings.Default.ProductListLocation.Y > 0)
                {
                    // Manual is set before Location so the form opens at the saved point and not
                    // at one chosen by its start position.
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = Ox.DataPlug.Application.Properties.Settings.Default.ProductListLocation;
                }
            this.productUserControl1._EnableContextMenu = enableContextMenu;
        }

        private void ProductListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Ox.DataPlug.Application.Properties.Settings.Default.ProductListLocation = this.Location;
            Ox.DataPlug.Application.Properties.Settings.Default.ProductListSize = this.Size;
            productUserControl1.SaveLayout();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductListForm));
            this.productUserControl1 = new ProductUserControl();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // productUserControl1
            // 
            this.productUserControl1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.productUserControl1, "productUserControl1");
            this.productUserControl1.Name = "productUserControl1";
            // 
            // ProductListForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.productUserControl1);
            this.Name = "ProductListForm";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProductListForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
