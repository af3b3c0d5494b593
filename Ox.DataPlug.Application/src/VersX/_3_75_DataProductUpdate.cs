/*
 * Adds a nullable integer Position column to the Products table during a database version upgrade.
 * Only Init is overridden here; the remaining callback steps are inherited from
 * AbstractDbVerXCallBack.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _3_75_DataProductUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// NULL lets the column be added to a table that already holds rows.
        /// </summary>
        private const string cst_AlterAddPosition = "ALTER TABLE Products ADD Position [int] NULL";
        #endregion

        #region Object

        //------------------------------------------------------------------------------------------------------------------------
        public _3_75_DataProductUpdate()
        {
        }

        #endregion

        #region Methods
        #region Public

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The using block disposes the command on both return paths.
            using (ITCSQLCommande l_ProductsCommande = new ITCSQLCommande(_3_75_DataProductUpdate.cst_AlterAddPosition, CommandType.Text))
            {
                // A nonzero result from the driver counts as success; zero is reported as the
                // ErrorUpdatingDatabase resource error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_ProductsCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
        }

        #endregion
        #endregion
    }
}
