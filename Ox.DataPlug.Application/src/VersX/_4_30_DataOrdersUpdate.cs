/*
 * Adds a nullable AppID column of up to 40 characters to the Orders table as an
 * AbstractDbVerXCallBack step. Init reports success without doing any work. Execute sends the
 * single ALTER TABLE through the driver in args and returns OK or the ErrorUpdatingDatabase error.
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

    internal sealed class _4_30_DataOrdersUpdate : AbstractDbVerXCallBack
    {
        #region Champs et Const

        private const string cst_AlterAddAppID = "ALTER TABLE Orders ADD AppID nvarchar(40) NULL";

        #endregion

        #region Constructeurs

        public _4_30_DataOrdersUpdate()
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
            // Any non-zero return from ExecuteNonQuery is taken as success, and zero falls through
            // to the error result. Because the column is nullable with no default, existing Orders
            // rows hold NULL in AppID after this step.
            using (var cmd = new ITCSQLCommande(cst_AlterAddAppID, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        #endregion    
    }
}
