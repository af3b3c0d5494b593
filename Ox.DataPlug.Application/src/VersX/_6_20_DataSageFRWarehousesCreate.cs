/*
 * Adds the SageFRWarehouses table during a database upgrade and skips the work when the table
 * already exists. Init counts information_schema rows for the table's AccountsID column and stores
 * the answer in _Exists. Execute looks only at that flag to decide whether to issue the CREATE
 * TABLE. Both calls must run on the same instance, in that order.
 */
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Addon for using Sage for French network version X.
    /// Creates SageFRWarehouses table.
    /// </summary>
    internal sealed class _6_20_DataSageFRWarehousesCreate : AbstractDbVerXCallBack
    {
        #region Membres privés
        /// <summary>
        /// Set to true only by Init, on a count of exactly 1. A fresh instance starts false, so
        /// calling Execute without Init attempts the create.
        /// </summary>
        private bool _Exists;
        #endregion

        #region Constantes
        /// <summary>
        /// Existence is judged by the AccountsID column alone, not by the other columns of the
        /// table.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRWarehouses' and Column_Name='AccountsID'";
        /// <summary>
        /// Each row carries an account and an optional language, warehouse id, name and flags.
        /// Created and Modified must be supplied on insert.
        /// </summary>
        private const string cst_Create_SageFRWarehouses = "CREATE TABLE SageFRWarehouses (\r\n\t                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n\t                                                        [AccountsID] [int] NOT NULL,\r\n                                                            [Language] [nvarchar](2) NULL,\r\n                                                            [WareHouseID] [int] NULL,\r\n                                                            [WareHouseName] [nvarchar](35) NULL,\r\n                                                            [Selected] [bit] NULL,\r\n                                                            [ToDelete] [bit] NULL,\r\n                                                            Created datetime NOT NULL,\r\n\t\t                                                    Modified datetime NOT NULL,\r\n\t\t                                                    SentToValnetia datetime NULL,\r\n                                                            ValnetiaID int NULL)";
        #endregion

        #region Constructeurs
        public _6_20_DataSageFRWarehousesCreate(){}
        #endregion

        #region AbstractDbVerXCallBack Members

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.BatchCommand))
            {
                // Exécution
                int? i_Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmnd) as int?;
                // A missing or non-int scalar leaves no value. The table is then treated as absent
                // and Execute will try to create it.
                if (i_Result.HasValue == true)
                {
                    if (i_Result == 1)
                        _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_Create_SageFRWarehouses, CommandType.Text, ITCTypeRequete.BatchCommand))
                {   // Exécution
                    // A zero return from the driver is the only case turned into
                    // ErrorUpdatingDatabase. Every other value, negative included, returns OK.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                // Init found the table, so nothing runs and the step still reports success.
                return ResultServiceHelper.NewResultOK();
            }
        }
        #endregion
    }
}
