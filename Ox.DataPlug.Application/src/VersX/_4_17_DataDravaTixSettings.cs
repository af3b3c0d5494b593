/*
 * Extends DravaTixSettings with six nullable columns, one ALTER TABLE each, all run in Execute;
 * Init does no work. Each statement runs only if the one before it returned nonzero. The method
 * returns success only when all six statements pass.
 */
namespace Ox.DataPlug.Application.VersX
{
  using System;

  using IxdeNia.Sys.ITCData.Data.ExpertSQL;
  using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
  using IxdeNia.Sys.ITCData.ManagerDrivers;
  using Ox.Sys.OxServices.Contracts;
  using Ox.Sys.OxServices.Data.VerX;
  using Ox.Sys.OxServices.Helpers;

  using SR = Ox.DataPlug.Application.Resources.SR;

  //
  // ver 4.17.00 After Esshop version 11.0.
  //
  // Add AssignNewCustomerToAllSites on DravaTixSettings
  //
  internal sealed class _4_17_DataDravaTixSettings : AbstractDbVerXCallBack
  {
    /// <summary>
    /// The columns are added in the order of these constants: bit, nvarchar(20), int, smallint,
    /// bit, nvarchar(8). Every column allows NULL, so existing rows need no default value.
    /// </summary>
    const string cst_AlterAddAssignNewCustomerToAllSites = "ALTER TABLE DravaTixSettings ADD AssignNewCustomerToAllSites  [bit] NULL";
    const string cst_AlterAddAssignShippingProduct = "ALTER TABLE DravaTixSettings ADD AssignShippingProduct  [nvarchar](20) NULL";
    const string cst_AlterAddMenuSet = "ALTER TABLE DravaTixSettings ADD MenuSet  [int] NULL";
    const string cst_AlterAddSelectedPrice = "ALTER TABLE DravaTixSettings ADD SelectedPrice  [smallint] NULL";
    const string cst_AlterAddOnlyTakeAway = "ALTER TABLE DravaTixSettings ADD OnlyTakeAway  [bit] NULL";
    const string cst_AlterAddProductPrefix = "ALTER TABLE DravaTixSettings ADD ProductPrefix  [nvarchar](8) NULL";

    public _4_17_DataDravaTixSettings()
      : base()
    {
    }

    public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
    {
      // The nested using blocks chain the steps. Each command is created only after the previous
      // step has passed, and every open command is disposed when a return leaves the block.
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_AlterAddAssignNewCustomerToAllSites, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
      {
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd) != 0)
        {
          using (ITCSQLCommande l_Cmd2 = new ITCSQLCommande(cst_AlterAddAssignShippingProduct, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
          {
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd2) != 0)
            {
              using (ITCSQLCommande l_Cmd3 = new ITCSQLCommande(cst_AlterAddMenuSet, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
              {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd3) != 0)
                {
                  using (ITCSQLCommande l_Cmd4 = new ITCSQLCommande(cst_AlterAddSelectedPrice, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                  {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd4) != 0)
                    {
                      using (ITCSQLCommande l_Cmd5 = new ITCSQLCommande(cst_AlterAddOnlyTakeAway, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                      {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd5) != 0)
                        {
                          using (ITCSQLCommande l_Cmd6 = new ITCSQLCommande(cst_AlterAddProductPrefix, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                          {
                            // Example: if the fourth statement (SelectedPrice) returns zero, the
                            // last two are never run. Control drops out of the nest and the error
                            // is returned, with the first three columns already in the table.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd6) != 0)
                            {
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
          }
        }

        // This line is reached whenever any of the six statements returns zero. Columns added
        // before that point are not removed here.
        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
      }
    }
  }
}
