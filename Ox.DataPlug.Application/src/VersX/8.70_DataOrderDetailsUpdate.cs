/*
 * Adds a nullable DateTime column ItemDeliveryDate to OrdersDetail. Init asks the database whether
 * the column exists, using a CASE over EXISTS that returns only 1 or 0, and keeps the answer in
 * _Exists. Execute relies on Init having run. When the column is missing, it runs each command
 * from CommandList and stops with an error at the first one that returns zero.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System;
using System.Collections.Generic;
using System.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_70_DataOrderDetailsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// EXISTS makes the result 1 even if several rows match, so Init's comparison against 1
        /// still holds when more than one row is found.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'OrdersDetail' and column_name = 'ItemDeliveryDate')) then 1 else 0 end";
        private const string cst_AlterItemDeliveryDate = @"ALTER TABLE OrdersDetail ADD ItemDeliveryDate [DateTime] NULL";
        private bool _Exists;

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande incSQLCommande = new ITCSQLCommande(_8_70_DataOrderDetailsUpdate.cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // Example: a table without the column yields 0, so _Exists stays false and Execute
                // adds the column.
                int? iResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, incSQLCommande) as int?;
                if (iResult.HasValue && iResult.Value == 1)
                {
                    this._Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!this._Exists)
            {
                foreach (ITCSQLCommande incSQLCommande in this.CommandList())
                {
                    // The error is built from a one-element string array holding the resource
                    // message.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, incSQLCommande) == 0)
                        return ResultServiceHelper.NewError(new string[1]
                        {
              Resources.SR.ErrorUpdatingDatabase
                        });
                }
            }
            // Reached when the column already existed or when every command returned non-zero.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Holds one command. Further schema changes for this step would go in this list, and
        /// Execute would run them in order.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
        {
          new ITCSQLCommande(_8_70_DataOrderDetailsUpdate.cst_AlterItemDeliveryDate, CommandType.Text, ITCTypeRequete.SQL)
        };
        }
    }
}
