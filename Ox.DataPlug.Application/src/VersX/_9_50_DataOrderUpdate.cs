/*
 * Updates the Orders table: it widens TrackingNumber and Email, adds four nullable tracking
 * columns and creates an index on AccountsId and TrackingToBeUpdated. Init counts how many of the
 * four added columns already exist and sets _Exists only when all four are found. Execute then
 * runs the whole CommandList only if the flag is false, so Init must run before Execute on the
 * same instance.
 */
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_50_DataOrderUpdate : AbstractDbVerXCallBack
    {
        #region Sql

        #region Private member

        /// <summary>
        /// Covers only the four added columns; the two widened columns and the index play no part
        /// in the check.
        /// </summary>
        private bool _Exists = false;

        #endregion Private member

        /// <summary>
        /// Count(16) counts rows, so the result runs from 0 to 4, one per listed column already on
        /// Orders.
        /// </summary>
        private const string cst_ColumnsExists = @"select Count(16) from information_schema.columns where table_name = 'Orders' and 
                                                    (Column_Name='TrackingNumberReturn' or 
                                                     Column_Name='TrackingUrl' or 
                                                     Column_Name='TransportName'or 
                                                     Column_Name='TrackingToBeUpdated')";

        private const string cst_AlterAddTrackingNumberReturn = "ALTER TABLE Orders ADD TrackingNumberReturn [nvarchar](32) NULL";

        private const string cst_AlterAddTransportName = "ALTER TABLE Orders ADD TransportName [nvarchar](30) NULL";

        private const string cst_AlterAddTrackingUrl = "ALTER TABLE Orders ADD TrackingUrl [nvarchar](200) NULL";

        private const string cst_AlterTrackingToBeUpdated = "ALTER TABLE Orders ADD TrackingToBeUpdated bit NULL";

        private const string cst_AlterTrackingNumber = "ALTER TABLE Orders ALTER COLUMN TrackingNumber [nvarchar](32) NULL";

        private const string cst_AlterEmail = "ALTER TABLE Orders ALTER COLUMN Email [nvarchar](255) NULL";
        
        /// <summary>
        /// The index includes TrackingToBeUpdated and is created only in the same pass that adds
        /// that column, since Execute skips every command once all four columns are found.
        /// </summary>
        private const string cst_CreateIndex = "CREATE INDEX IDX_ACCOUNTSID_TRACKINGTOBEUPDATED ON ORDERS(ACCOUNTSID,TRACKINGTOBEUPDATED)";

        #endregion Sql

        #region Constructor

        public _9_50_DataOrderUpdate()
        {

        }

        #endregion Constructor

        #region AbstractDbVerXCallBack

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnsExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                object result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) ;
                int? count = result as int?;
                // Only exactly 4 skips the update; with 2 of the four present, Execute still runs
                // every command in CommandList.
                if (count.HasValue && count == 4)
                    _Exists = true;
            }

            return ResultServiceHelper.NewResultOK();
        }

       
        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (var command in CommandList())
                {
                    // The driver's return value is ignored here; only an exception counts as
                    // failure, and it stops the remaining commands and returns the error resource.
                    try
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack

        /// <summary>
        /// Order matters: the CREATE INDEX names TrackingToBeUpdated, so it has to stay after the
        /// ALTER that adds that column.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>
                    {
                        new ITCSQLCommande(cst_AlterTrackingNumber,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddTrackingNumberReturn,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddTransportName,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddTrackingUrl,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterTrackingToBeUpdated, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterEmail, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_CreateIndex,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                    };
        }

    }
}
