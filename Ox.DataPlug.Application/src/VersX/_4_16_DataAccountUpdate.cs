/*
 * Adds a nullable RemoveNonExistentProducts bit column to Accounts. The class implements the
 * callback interface directly instead of deriving from the abstract base, so it supplies Init,
 * Execute, Finish and RollBack itself. Only Execute touches the database.
 */
namespace Ox.DataPlug.Application.VersX
{
  using System;

  using IxdeNia.Sys.ITCData.Data.ExpertSQL;
  using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
  using IxdeNia.Sys.ITCData.ManagerDrivers;
  using Ox.Sys;
  using Ox.Sys.OxServices.Contracts;
  using Ox.Sys.OxServices.Data.VerX;
  using Ox.Sys.OxServices.Helpers;

  using SR = Ox.DataPlug.Application.Resources.SR;

  //
  // ver 4.16.00 After Esshop version 10.2.2.
  //
  // Add RemoveNonExistentProducts in account.
  //
  internal sealed class _4_16_DataAccountUpdate :
    Ox.Sys.OxObject,
    IOxDbVersXCallBack
  {
    const string cst_AlterColAddSageFindCategory = "ALTER TABLE Accounts ADD RemoveNonExistentProducts [BIT] NULL";

    public _4_16_DataAccountUpdate()
      : base()
    {
    }

    public IResult Init(Object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    public IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
    {
      // The code runs the single ALTER TABLE. A nonzero driver result gives success, and zero
      // gives the localized database-update error.
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_AlterColAddSageFindCategory, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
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

    public IResult Finish(Object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    /// <summary>
    /// RollBack reports success without dropping the column, so it leaves any column added by
    /// Execute in the table.
    /// </summary>
    public IResult RollBack(Object sender, IOxDbVersXRollBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }
  }
}
