/*
 * Shows a read-only grid of bundle detail rows for one order detail line of the current account,
 * loaded once when the control loads. OrderDetailID must be set before Load fires, because the
 * query reads it then; in design mode nothing is loaded.
 */
using Ox.DataPlug.Application.DataSet;
using Ox.DataPlug.Application.Helper;
using Ox.Sys.OxServices.Data;

namespace Ox.DataPlug.Application.UI.UC
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class SalesOrderDetailBundleUserControl : DordeVel.UI.OxViewUserControl
    {
        public int OrderDetailID { get => _OrderDetailID; set => _OrderDetailID = value; }
        private int _OrderDetailID;

        #region Requetes

        private string cst_Req = "SELECT * FROM OrdersBundleDetails WHERE (AccountsID = @AccountIDParameter) AND (OrderDetailID = @OrderDetailIDParameter) ";
        #endregion

        public SalesOrderDetailBundleUserControl()
        {
            InitializeComponent();
        }

        private void OrderDetailBundleUserControl_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                // Constraint checks are switched off before filling, so the SELECT * rows are
                // loaded into the typed table without the dataset's constraints rejecting them.
                orderDetailBundleDataSet.EnforceConstraints = false;
                DataHelper.LoadDataTable(this, cst_Req, orderDetailBundleDataSet.OrdersBundleDetails, new System.Collections.Generic.KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId), new System.Collections.Generic.KeyValuePair<string, object>("OrderDetailIDParameter", _OrderDetailID));
            }
        }
    }
}
