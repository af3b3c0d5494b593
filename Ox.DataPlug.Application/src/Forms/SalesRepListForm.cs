/*
 * Hosts the sales rep user control in a fixed, non-maximizable dialog; its close handler does
 * nothing.
 */
using System.Windows.Forms;
using Ox.CommonCRUDServices.Contracts;
using DordeVel.UI;

namespace Ox.DataPlug.Application.Forms
{
    public partial class SalesRepListForm : OxForm
    {
        public SalesRepListForm()
        {
            InitializeComponent();
        }

        private void ProductListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }
    }
}
