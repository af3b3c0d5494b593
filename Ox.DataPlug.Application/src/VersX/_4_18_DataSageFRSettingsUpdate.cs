/*
 * Adds five nullable nvarchar(35) columns to SageFRSettings in Execute, one ALTER TABLE each; Init
 * does nothing. The statements run in sequence, each only after the previous one returned nonzero.
 * The success result comes back only when all five pass; otherwise the localized database-update
 * error is returned.
 */
namespace Ox.DataPlug.Application.VersX
{
  using IxdeNia.Sys.ITCData.Data.ExpertSQL;
  using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
  using IxdeNia.Sys.ITCData.ManagerDrivers;
  using Ox.Sys.OxServices.Contracts;
  using Ox.Sys.OxServices.Data.VerX;
  using Ox.Sys.OxServices.Helpers;
  using SR = Ox.DataPlug.Application.Resources.SR;


  internal sealed class _4_18_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
  {
    #region constants SQL commands

    /// <summary>
    /// All five columns have the same width of 35 and allow NULL, so rows already in SageFRSettings
    /// stay valid with no value set.
    /// </summary>
    const string cst_AlterAddCategorySalesEU = "ALTER TABLE SageFRSettings ADD CategorySalesEU [nvarchar](35) NULL";
    const string cst_AlterAddCategorySalesOutsideEU = "ALTER TABLE SageFRSettings ADD CategorySalesOutsideEU [nvarchar](35) NULL";
    const string cst_AlterAddCustomerSettlementModel = "ALTER TABLE SageFRSettings ADD CustomerSettlementModel [nvarchar](35) NULL";
    const string cst_AlterAddMapCustomerBirthdayDate = "ALTER TABLE SageFRSettings ADD MapCustomerBirthdayDate [nvarchar](35) NULL";
    const string cst_AlterAddMapPaymentWireTransfer = "ALTER TABLE SageFRSettings ADD MapPaymentWireTransfer [nvarchar](35) NULL";

    #endregion constants SQL commands

    #region constructor

    /// <summary>
    ///   Initializes a new instance of the <see cref="_4_18_DataSageFRSettingsUpdate" /> class.
    /// </summary>
    public _4_18_DataSageFRSettingsUpdate()
      : base()
    {
    }

    #endregion constructor

    #region AbstractDbVerXCallBack members

    public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
    {
      return ResultServiceHelper.NewResultOK();
    }

    public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
    {
      // Each command is scoped by a nested using, so leaving the nest through either return
      // disposes every command created so far.
      using (ITCSQLCommande l_Cmd = new ITCSQLCommande(cst_AlterAddCategorySalesEU, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
      {
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd) != 0)
        {
          using (ITCSQLCommande l_Cmd2 = new ITCSQLCommande(cst_AlterAddCategorySalesOutsideEU, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
          {
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd2) != 0)
            {
              using (ITCSQLCommande l_Cmd3 = new ITCSQLCommande(cst_AlterAddCustomerSettlementModel, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
              {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd3) != 0)
                {
                  using (ITCSQLCommande l_Cmd4 = new ITCSQLCommande(cst_AlterAddMapCustomerBirthdayDate, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                  {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd4) != 0)
                    {
                      using (ITCSQLCommande l_Cmd5 = new ITCSQLCommande(cst_AlterAddMapPaymentWireTransfer, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                      {
                        // Example: if the third ALTER (CustomerSettlementModel) returns zero, the
                        // last two are skipped. The error is returned with CategorySalesEU and
                        // CategorySalesOutsideEU already added.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_Cmd5) != 0)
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

        // This line is reached on the first zero result. Columns added before it are not removed.
        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
      }
    }

    #endregion AbstractDbVerXCallBack members
  }
}
