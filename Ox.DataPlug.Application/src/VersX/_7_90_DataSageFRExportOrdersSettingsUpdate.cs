/*
 * Upgrades the SageFRExportOrdersSettings table once. Init counts the information_schema entries
 * for its MapOrderDeliveryHour column and stores the answer in _Exists, so Init must run before
 * Execute on the same instance. Execute does nothing when that column is already there. Otherwise
 * it adds MapOrderDeliveryHour, ToExecute, MapShippingTypeName and DocType, back-fills ToExecute,
 * then renames the table to SageFRExportDocumentsSettings. Apart from the back-fill, each step
 * runs only if the one before returned a non-zero result, and the first zero ends the chain with
 * the database-update error.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
  internal sealed class _7_90_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
  {

    #region SQL CST
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportOrdersSettings' and Column_Name='MapOrderDeliveryHour'";

    //*******************************************************************************************
    // Requete à jour description
    //*******************************************************************************************
    private const string cst_AlterAddDocType = @"ALTER TABLE [SageFRExportOrdersSettings] ADD DocType tinyint";

    private const string cst_AlterAddMapOrderDeliveryHour = "ALTER TABLE [SageFRExportOrdersSettings] ADD MapOrderDeliveryHour nvarchar(35) NULL";
    
    private const string cst_AlterAddToExecute = @"ALTER TABLE [SageFRExportOrdersSettings] ADD [ToExecute] BIT default '1'";

    // The default fills new rows only: the rows already there are given it here.
    private const string cst_UpdateToExecute = @"UPDATE [SageFRExportOrdersSettings] SET [ToExecute] = 1 WHERE [ToExecute] IS NULL";

    private const string cst_AlterAddMapShippingTypeName = @"ALTER TABLE [SageFRExportOrdersSettings] ADD MapShippingTypeName nvarchar(35) NULL";

    /// <summary>
    /// Runs last in Execute because every ALTER above names the table by its old name.
    /// </summary>
    private const string cst_AlterRenameTable = "sp_rename 'SageFRExportOrdersSettings', 'SageFRExportDocumentsSettings'";


    #endregion

    /// <summary>
    /// Starts false and is set to true by Init only when the count query returns exactly 1; while
    /// it stays false, Execute attempts the whole upgrade.
    /// </summary>
    private bool _Exists;

    #region AbstractDbVerXCallBack Members

    public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
    {
      using (ITCSQLCommande SQLCommand = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.tr_Select))
      {
        // The count comes back as an object; if it is not a boxed int, the as cast gives null and
        // _Exists stays false.
        Nullable<int> ret = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, SQLCommand) as Nullable<int>;
        if (ret!=null && ret==1)
          _Exists=true;
      }
      return ResultServiceHelper.NewResultOK();
    }

    public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
    {
      // Only MapOrderDeliveryHour is checked, so its presence alone makes Execute skip every step
      // below.
      if (!_Exists)
      {
        using (ITCSQLCommande SQLCommand = new ITCSQLCommande(cst_AlterAddMapOrderDeliveryHour, CommandType.Text, ITCTypeRequete.tr_Update))
        {
          // The nested ifs form a chain: a zero from any ALTER or the rename skips the remaining
          // steps and falls through to the error after the block.
          if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand) != 0)
          {
            using (ITCSQLCommande SQLCommand2 = new ITCSQLCommande(cst_AlterAddToExecute, CommandType.Text, ITCTypeRequete.tr_Update))
            {
              if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand2) != 0)
              {
                // No row to update is not a failure.
                using (ITCSQLCommande SQLCommandUpdate = new ITCSQLCommande(cst_UpdateToExecute, CommandType.Text, ITCTypeRequete.tr_Update))
                  ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommandUpdate);
                // Runs whatever the back-fill returned.
                using (ITCSQLCommande SQLCommand3 = new ITCSQLCommande(cst_AlterAddMapShippingTypeName, CommandType.Text, ITCTypeRequete.tr_Update))
                {
                  if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand3) != 0)
                  {
                    using (ITCSQLCommande SQLCommand4 = new ITCSQLCommande(cst_AlterAddDocType, CommandType.Text, ITCTypeRequete.tr_Update))
                    {
                      if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand4) != 0)
                      {
                        using (ITCSQLCommande SQLCommand5 = new ITCSQLCommande(cst_AlterRenameTable, CommandType.Text, ITCTypeRequete.tr_Update))
                        {
                          // A non-zero result here is the only way this branch returns OK.
                          if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, SQLCommand5) != 0)
                            return ResultServiceHelper.NewResultOK();
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
      }
      // Reached when the column already exists, so a repeat run changes nothing and still reports
      // success.
      return ResultServiceHelper.NewResultOK();
    }
    #endregion
  }
}
