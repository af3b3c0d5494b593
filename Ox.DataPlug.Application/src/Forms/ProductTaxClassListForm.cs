/*
 * Restores a saved window size when the form is built. On close, it records the window's location
 * and size in the application settings and has the embedded tax class control save its layout.
 */
using DordeVel.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Ox.DataPlug.Application.Forms
{
    public partial class ProductTaxClassListForm : OxForm
    {
        public ProductTaxClassListForm()
        {
            InitializeComponent();
            // Both dimensions must be positive; otherwise the size from the resources stays.
            if (Ox.DataPlug.Application.Properties.Settings.Default.ProductTaxClassListSize.Width > 0)
                if (Ox.DataPlug.Application.Properties.Settings.Default.ProductTaxClassListSize.Height > 0)
                    this.Size = Ox.DataPlug.Application.Properties.Settings.Default.ProductTaxClassListSize;
        }

        private void ProductListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Ox.DataPlug.Application.Properties.Settings.Default.ProductTaxClassListLocation = this.Location;
            Ox.DataPlug.Application.Properties.Settings.Default.ProductTaxClassListSize = this.Size;
            productTaxClassesUserControl1.SaveLayout();
        }
    }
}
