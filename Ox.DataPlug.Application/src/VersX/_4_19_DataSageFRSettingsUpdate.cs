/*
 * Adds a nullable CategorySalesNational text column of up to 35 characters to the SageFRSettings
 * table as an AbstractDbVerXCallBack step. Init does nothing but report success. Execute sends the
 * single ALTER TABLE through the driver in args and maps its return value to a result.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Contracts;

    using Ox.Sys.OxServices.Helpers;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal sealed class _4_19_DataSageFRSettingsUpdate :AbstractDbVerXCallBack
    {
        #region Champs et Const

        private const string cst_AlterAddCategorySalesNational = "ALTER TABLE SageFRSettings ADD CategorySalesNational [nvarchar](35) NULL";

        #endregion

        #region Constructeurs

        public _4_19_DataSageFRSettingsUpdate()
            : base()
        { }

        #endregion

        #region Méthodes

        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // A non-zero return counts as success, and zero yields the ErrorUpdatingDatabase
            // result. The using block disposes the command on either path, including the early
            // return of OK.
            using (var cmd = new ITCSQLCommande(cst_AlterAddCategorySalesNational, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
          
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        #endregion    
    }
}
