/*
 * Widens OrdersDetail.AttributeTextValue to nvarchar(2000) and keeps existing values by moving the
 * data through a temporary column. Init runs six statements in strict order on the driver from the
 * callback arguments: add a staging column, copy the values into it, drop the original, re-add it
 * wider, copy the values back, and drop the staging column. Execute does no work.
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
  // ver 4.15 After Esshop version 10.2.1.
  //
  // AttributeTextValue size extends to 2000
  //
  internal sealed class _4_15_DataOrdersDetailUpdate : AbstractDbVerXCallBack
  {
    /// <summary>
    /// The staging column is nvarchar(150). It holds each row's value while AttributeTextValue is
    /// dropped and re-created, so running the drop before the copy would lose every existing value.
    /// </summary>
    const string cst_AlterAddObsoleteAttributeTextValue = "ALTER TABLE OrdersDetail ADD ObsoleteAttributeTextValue [nvarchar](150) NULL";
    const string cst_AlterSetObsoleteAttributeTextValue = "UPDATE OrdersDetail set ObsoleteAttributeTextValue = AttributeTextValue";
    const string cst_AlterDropAttributeTextValue = "ALTER TABLE OrdersDetail drop column AttributeTextValue";
    const string cst_AlterAddAttributeTextValue = "ALTER TABLE OrdersDetail ADD AttributeTextValue [nvarchar](2000) NULL";
    const string cst_AlterSetAttributeTextValue = "UPDATE OrdersDetail set AttributeTextValue = ObsoleteAttributeTextValue";
    const string cst_AlterDropObsoleteAttributeTextValue = "ALTER TABLE OrdersDetail drop column ObsoleteAttributeTextValue";

    public _4_15_DataOrdersDetailUpdate()
      : base()
    {
    }

    public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
    {
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_AlterAddObsoleteAttributeTextValue, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
      {
        // Only the two ADD statements decide between success and error. The results of the copy
        // and drop steps are not inspected.
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd) != 0)
        {
          using (ITCSQLCommande l_CmdUpdate = new ITCSQLCommande(cst_AlterSetObsoleteAttributeTextValue, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
          {
            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate);

            using (ITCSQLCommande l_CmdUpdate2 = new ITCSQLCommande(cst_AlterDropAttributeTextValue, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
              ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate2);

              using (ITCSQLCommande l_Cmd2 = new ITCSQLCommande(cst_AlterAddAttributeTextValue, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
              {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd2) != 0)
                {
                  using (ITCSQLCommande l_CmdUpdate3 = new ITCSQLCommande(cst_AlterSetAttributeTextValue, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                  {
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate3);

                    // Example: a row holding "Red, size M" is copied to
                    // ObsoleteAttributeTextValue, survives the drop of AttributeTextValue, and is
                    // copied back into the new 2000-wide column before the staging column is
                    // dropped.
                    using (ITCSQLCommande l_CmdUpdate4 = new ITCSQLCommande(cst_AlterDropObsoleteAttributeTextValue, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                    {
                      ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_CmdUpdate4);

                      return ResultServiceHelper.NewResultOK();
                    }
                  }
                }
              }
            }
          }
        }

        // This line is reached when either ADD returns zero. The commands already created are
        // disposed as their using blocks exit.
        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
      }
    }

    public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }
  }
}
