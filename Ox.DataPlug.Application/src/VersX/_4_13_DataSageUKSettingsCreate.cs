/*
 * Creates the SageUKSettings table as one step in a chain of versioned database-schema callbacks.
 * All the work happens in Init, which runs a single CREATE TABLE through the manager driver passed
 * in the callback arguments. Execute does nothing and reports success. The code treats a nonzero
 * driver result as success, and zero produces the localized database-update error.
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
  // ver 4.13.00 After Esshop version 10.2.
  //
  // save Sage UK parameters
  //
  internal sealed class _4_13_DataSageUKSettingsCreate : AbstractDbVerXCallBack
  {
    /// <summary>
    /// AccountsId is the primary key, so the table holds at most one settings row per account id.
    /// Every other column allows NULL, so a row can be inserted with only the id set.
    /// </summary>
    const string cst_CreateSageUKSettings = @"CREATE TABLE SageUKSettings (
	                                                        AccountsId int NOT NULL PRIMARY KEY,
                                                            DataFolder [nvarchar](260) NULL,
                                                            UserName [nvarchar](50) NULL,
                                                            UserPassword [nvarchar](50) NULL,
	                                                        Company [nvarchar](260) NULL,
	                                                        AccountRefPrefix [nvarchar](4) NULL)";

    public _4_13_DataSageUKSettingsCreate()
      : base()
    {
    }

    public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
    {
      // The using block disposes the command on both the success path and the error path.
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_CreateSageUKSettings, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
      {
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd) != 0)
        {
          return ResultServiceHelper.NewResultOK();
        }
        else
        {
          return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }
      }
    }

    public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }
  }
}
