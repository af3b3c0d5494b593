/*
 * Shows the warehouse rows of the current account for one language in a bound grid and writes a
 * row back to the database when one of its cells changes. LoadWarehouseTable fills the data set
 * table through DataHelper, with the account id and the language as query parameters. The cell
 * handler copies the current row's language, id, name, warehouse id and selected flag into a data
 * object, then updates that object through the CRUD service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Helper;


namespace Ox.SageMuranoConnector.UI.UC
{
    [ToolboxItem(true)]
    public partial class WarehouseUserControl : UserControl
    {
        #region SQL Request

        /// <summary>
        /// SQL request to initialize the control
        /// </summary>
        private string cst_Req = "SELECT * FROM SageMuranoWarehouses WHERE (AccountsID = @AccountIDParameter AND Language = @LanguageParameter)";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public WarehouseUserControl()
        {
            InitializeComponent();
         }

        #endregion

        #region Public Method

        /// <summary>
        /// The account always comes from the current identity; only the language is chosen by the
        /// caller, and it filters the rows together with the account.
        /// </summary>
        public void LoadWarehouseTable(string language)
        {
            DataHelper.LoadDataTable(this, cst_Req, this.warehouseDataSet.SageMuranoWarehouses,
                               new KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId),
                               new KeyValuePair<string, object>("LanguageParameter", language));
        }

        #endregion

        #region Event methods

        private void WarehouseUserControl_Load(object sender, EventArgs e)
        {

        }

        private void wareHousesDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (dg == null || dg.CurrentCell == null)
                return;
            // on recupere les infos de la ligne pour les transferer vers un object et mettre à jour la base
           
            using (IDataSageMuranoWarehouses stt = new DataSageMuranoWarehouses(InnerServicesHelper.Identity))
            {
                // Each cell is matched to its column by reference. The AccountsID, ToDelete,
                // Created, Modified, SentToValnetia and ValnetiaID cells are not copied. An ID
                // cell that is not an int gives 0, and a check box that is not a bool, such as an
                // empty one, gives false.
                foreach (DataGridViewCell dgc in dg.CurrentRow.Cells)
                {
                    if (dg.Columns[dgc.ColumnIndex] == this.Language)
                        stt.Language = dgc.Value as string;
                    else if (dg.Columns[dgc.ColumnIndex] == this.iDDataGridViewTextBoxColumn)
                        stt.Id = dgc.Value is int ? (int)dgc.Value : 0;
                    else if (dg.Columns[dgc.ColumnIndex] == this.wareHouseNameDataGridViewTextBoxColumn)
                        stt.WareHouseName = dgc.Value as string;
                    else if (dg.Columns[dgc.ColumnIndex] == this.wareHouseIDDataGridViewTextBoxColumn)
                        stt.WareHouseID = dgc.Value as string;
                    else if (dg.Columns[dgc.ColumnIndex] == this.selectedDataGridViewCheckBoxColumn)
                        stt.Selected = dgc.Value is bool && (bool)dgc.Value;
                    }

                //update info in db
                if (stt.Id != 0)
                {
                    // Reached only when the row gave a nonzero int id; with an empty or non-int ID
                    // cell the id is 0 and nothing is written.
                    using (SageMuranoWarehousesCRUDService warehousesService = new SageMuranoWarehousesCRUDService())
                    {
                        warehousesService.Update(stt);
                    }
                }
            }
        }

        #endregion
    }
}
