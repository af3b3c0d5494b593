/*
 * Adds an index on PRODUCTS over ACCOUNTSID, PARENTITEMSKU and LANGUAGE and always reports
 * success. Init does no work. Execute sends the CREATE INDEX through ExecuteScalar, discards its
 * result and swallows any exception, so a run in which the index cannot be created, for example
 * because an index with that name already exists, still returns OK.
 */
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
  internal sealed class _9_90_DataProductsUpdate : AbstractDbVerXCallBack
  {

    #region SQL CST
    //*******************************************************************************************
    // Requete initiale 
    //*******************************************************************************************
    private const string cst_CreateNewIndex = "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_PARENTITEMSKU_LANGUAGE "+
                                              "ON PRODUCTS(ACCOUNTSID,PARENTITEMSKU,LANGUAGE)";
    


    #endregion

    #region AbstractDbVerXCallBack Members

    public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
    {
      try
      {
        using (ITCSQLCommande SQLCommand = new ITCSQLCommande(cst_CreateNewIndex, CommandType.Text, ITCTypeRequete.tr_Select))
        {
          // The scalar result is not used; only the side effect of creating the index matters.
          ITCManagerDriver.ExecuteScalar(args.ManagerDriver, SQLCommand);
        }
      }
      catch
      {}
      return ResultServiceHelper.NewResultOK();
    }
    #endregion
  }
}
