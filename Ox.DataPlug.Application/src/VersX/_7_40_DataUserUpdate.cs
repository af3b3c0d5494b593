/*
 * Adds a nullable AccessRights column of up to 255 characters to the Users table unless it is
 * already there. Init queries information_schema and stores the answer in _Exists. Execute reads
 * that flag, so Init must run first on the same instance, or Execute will try the ALTER
 * regardless.
 */
using System;
using System.Linq;

using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_40_DataUserUpdate : AbstractDbVerXCallBack
    {
        #region private fields
        /// <summary>
        /// Yields int 1 or 0. The match is by table name only, so a Users table in any schema
        /// counts.
        /// </summary>
        private const String cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'Users' and column_name = 'AccessRights')) then 1 else 0 end";
        private Boolean _Exists = false;
        private const String cst_AlterAddAccessRights = @"ALTER TABLE Users ADD AccessRights [nvarchar] (255) NULL";
        #endregion

        #region public methods
        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Text))
            {
                // A null or non-Int32 scalar fails the pattern and leaves _Exists false.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is Int32 res)
                {
                    if (res == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterAddAccessRights, System.Data.CommandType.Text, ITCTypeRequete.Text))
                {
                    // Any nonzero count from the driver is taken as success; only 0 is mapped to
                    // the update error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                        return ResultServiceHelper.NewResultOK();
                    else
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
                return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
