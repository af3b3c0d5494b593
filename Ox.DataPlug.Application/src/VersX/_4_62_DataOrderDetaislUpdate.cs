/*
 * Adds a nullable bit column named Free to OrdersDetail. The single ALTER TABLE runs in Init;
 * Execute does nothing and returns success.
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
  // ver 4.62.00 After Esshop version 11.1.
  //
  // Add OrdersDetail.Free field
  //
  internal sealed class _4_62_DataOrderDetaislUpdate : AbstractDbVerXCallBack
  {
    /// <summary>
    /// The column allows NULL, so existing order lines get no value and need no default.
    /// </summary>
    const string cst_AlterAddOffered = "ALTER TABLE OrdersDetail ADD Free [bit] NULL";

    public _4_62_DataOrderDetaislUpdate()
      : base()
    {
    }

    public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
    {
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_AlterAddOffered, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
      {
        // A nonzero driver result returns success, and zero returns the localized database-update
        // error. The using block disposes the command on both paths.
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
