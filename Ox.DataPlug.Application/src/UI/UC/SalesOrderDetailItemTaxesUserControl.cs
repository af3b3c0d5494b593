/*
 * Shows a sales order line's taxes in two read-only grids, one for amount taxes and one for
 * percentage taxes. The designer stacks each grid under a label inside nested split containers.
 * Init must be called after construction to fill the grids: it builds each DataTable through
 * InnerProductHelper with the current service identity, binds it, then sets grid options from the
 * tech-mode flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Ox.CommonApplicationServices.Helper;
using Ox.WinApplicationServices.Helpers;

namespace Ox.DataPlug.Application.UI.UC
{
    /// <summary>
    /// User control for managing item taxes
    /// </summary>
    public partial class SalesOrderDetailItemTaxesUserControl : UserControl
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SalesOrderDetailItemTaxesUserControl()
        {
            // The grids have no data until Init runs.
            InitializeComponent();
        }

        /// <summary>
        /// Starts as an empty table so the field is never null before Init replaces it with the
        /// helper's result.
        /// </summary>
        private DataTable _ProductTaxAmountDataTable = new DataTable();
        private DataTable _ProductTaxPercentageDataTable = new DataTable();

        /// <summary>
        /// Initializes the user control by getting data for item taxes
        /// </summary>
        /// <param name="amountTaxList">list of the amount taxes of the item</param>
        /// <param name="taxFormula">formula of the percentage taxes of the item</param>
        public void Init(string amountTaxList, string taxFormula)
        {
            // The amount grid is built from the tax list string passed in, not from a formula.
            _ProductTaxAmountDataTable = InnerProductHelper.ProductTaxAmountDataTable(Helper.InnerServicesHelper.Identity, amountTaxList);
            gridItemTaxAmountControl.DataSource = _ProductTaxAmountDataTable;

            _ProductTaxPercentageDataTable = InnerProductHelper.ProductTaxPercentageDataTable(Helper.InnerServicesHelper.Identity, taxFormula);
            // The chained assignment below gives every listed option of both views the single
            // IsTechMode() value, so filtering, the group panel and these menu items appear only
            // in tech mode.
            gridItemTaxPercentageControl.DataSource = _ProductTaxPercentageDataTable;
            //Customization
            gridItemTaxPercentageView.OptionsCustomization.AllowFilter = gridItemTaxAmountView.OptionsCustomization.AllowFilter =
            gridItemTaxPercentageView.OptionsView.ShowGroupPanel = gridItemTaxAmountView.OptionsView.ShowGroupPanel =
            gridItemTaxPercentageView.OptionsMenu.ShowGroupSummaryEditorItem = gridItemTaxAmountView.OptionsMenu.ShowGroupSummaryEditorItem =
            gridItemTaxPercentageView.OptionsMenu.ShowGroupSortSummaryItems = gridItemTaxAmountView.OptionsMenu.ShowGroupSortSummaryItems =
            gridItemTaxPercentageView.OptionsMenu.ShowDateTimeGroupIntervalItems = gridItemTaxAmountView.OptionsMenu.ShowDateTimeGroupIntervalItems =
            gridItemTaxPercentageView.OptionsMenu.EnableFooterMenu = gridItemTaxAmountView.OptionsMenu.EnableFooterMenu =
            gridItemTaxAmountView.OptionsCustomization.AllowQuickHideColumns = gridItemTaxPercentageView.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();

            // Columns exist only once the view has created them from the bound table; when there
            // are none, the column lookup is skipped.
            if (gridItemTaxAmountView.Columns.Count > 0)
            {
                gridItemTaxAmountView.Columns["ValnetiaID"].Visible = false;
            }
            if (gridItemTaxPercentageView.Columns.Count > 0)
            {
                gridItemTaxPercentageView.Columns["ValnetiaID"].Visible = false;
            }
        }


        #region Event

        private void OrderDetailItemTaxeslUserControl_Load(object sender, EventArgs e)
        {
            
        }
        #endregion Event
    }
}
