/*
 * Widens Products.ExternalItemID to nvarchar(150) and keeps its values by copying them through a
 * staging column. Execute runs six statements in strict order: add ObsoleteExternalItemID, copy
 * into it, drop ExternalItemID, re-add it at 150, copy back, and drop the staging column. Init
 * does no work.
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
  // ExternalItemID size extends to 150
  //
  internal sealed class _4_17_DataProductUpdate : AbstractDbVerXCallBack
  {
    /// <summary>
    /// The staging column is nvarchar(18). ExternalItemID is dropped only after the copy, so the
    /// staging column is the only place the values live until they are copied back.
    /// </summary>
    const string cst_AlterAddObsoleteExternalItemID = "ALTER TABLE Products ADD ObsoleteExternalItemID [nvarchar](18) NULL";
    const string cst_AlterSetObsoleteExternalItemID = "UPDATE Products set ObsoleteExternalItemID = ExternalItemID";
    const string cst_AlterDropExternalItemID = "ALTER TABLE Products drop column ExternalItemID";
    const string cst_AlterAddExternalItemID = "ALTER TABLE Products ADD ExternalItemID [nvarchar](150) NULL";
    const string cst_AlterSetExternalItemID = "UPDATE Products set ExternalItemID = ObsoleteExternalItemID";
    const string cst_AlterDropObsoleteExternalItemID = "ALTER TABLE Products drop column ObsoleteExternalItemID";

    public _4_17_DataProductUpdate()
      : base()
    {
    }

    public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
    {
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_AlterAddObsoleteExternalItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
      {
        // The first ADD, the second ADD and the final drop are checked here. The first copy, the
        // first drop and the copy back run without their results being inspected.
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd) != 0)
        {
          using (ITCSQLCommande l_CmdUpdate = new ITCSQLCommande(cst_AlterSetObsoleteExternalItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
          {
            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate);

            using (ITCSQLCommande l_CmdUpdate2 = new ITCSQLCommande(cst_AlterDropExternalItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
              ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate2);

              using (ITCSQLCommande l_Cmd2 = new ITCSQLCommande(cst_AlterAddExternalItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
              {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd2) != 0)
                {
                  using (ITCSQLCommande l_CmdUpdate3 = new ITCSQLCommande(cst_AlterSetExternalItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                  {
                    // Example: a product with ExternalItemID "SKU-0042" has it copied to
                    // ObsoleteExternalItemID, keeps it through the drop, and gets it back in the
                    // new 150-wide column.
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate3);

                    using (ITCSQLCommande l_CmdUpdate4 = new ITCSQLCommande(cst_AlterDropObsoleteExternalItemID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                    {
                      // Unlike the OrdersDetail widening, success here also needs a nonzero result
                      // from dropping the staging column.
                      if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate4) != 0)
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

        // This line is reached when any checked step returns zero. Schema changes that already ran
        // stay in place.
        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
      }
    }
  }
}
