/*
 * Adds three nullable columns to the Orders table: a PointOfSales text column of up to 10
 * characters and the DateOfDelivery and DateOfPicking date-time columns. It does this as an
 * AbstractDbVerXCallBack step. Init does no work and only reports success. Execute sends the three
 * ALTER TABLE statements in a fixed order through the driver taken from args. Each statement is
 * sent only after the one before it returned non-zero, and the outcome becomes an OK result or an
 * ErrorUpdatingDatabase error.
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

    internal sealed class _4_18_DataOrdersUpdate : AbstractDbVerXCallBack
    {
        #region Champs et Const

        private const string cst_AlterPointOfSales = "ALTER TABLE Orders ADD PointOfSales [nvarchar](10) NULL";
        private const string cst_AlterDateOfDelivery = "ALTER TABLE Orders ADD DateOfDelivery DateTime NULL";
        private const string cst_AlterDateOfPicking = "ALTER TABLE Orders ADD DateOfPicking DateTime NULL";
       
        #endregion

        #region Constructeurs

        public _4_18_DataOrdersUpdate()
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
            // A zero return from ExecuteNonQuery counts as failure, and the chain stops there. If
            // the DateOfDelivery step returns 0, the DateOfPicking command is never built and the
            // error result is returned, but PointOfSales stays on the table because nothing here
            // removes it.
            using (var cmd = new ITCSQLCommande(cst_AlterPointOfSales, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    using (var cmd2 = new ITCSQLCommande(cst_AlterDateOfDelivery, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd2) != 0)
                        {
                            using (var cmd3 = new ITCSQLCommande(cst_AlterDateOfPicking, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd3) != 0)
                                    return ResultServiceHelper.NewResultOK();
                        }
                }
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        #endregion    
    }
}
