/*
 * Adds two nullable columns to the Products table during a database update: DateOfAvailability
 * (DateTime) and HighlightType (tinyint). Init checks information_schema.columns for
 * DateOfAvailability alone and stores the answer in _Exists, so that one column stands for both.
 * Execute is called after Init and skips all work when the flag is set. Otherwise it runs the two
 * ALTER TABLE commands in order, the second only after the first succeeds.
 */
using System;
using System.Linq;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_51_DataProductsUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Only DateOfAvailability is looked up; HighlightType is treated as present or absent
        /// along with it.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='DateOfAvailability'";
        private bool _Exists;

        private const string cst_AlterAddDateOfAvailability = @"ALTER TABLE Products ADD DateOfAvailability [DateTime] NULL";
        private const string cst_AlterAddHighlightType = @"ALTER TABLE Products ADD HighlightType [tinyint] NULL";
        
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Test sur existance
            using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQL))
            {
                // A null or non-int scalar fails the as int? cast. A count of 0 leaves _Exists
                // false, and a count of 1 sets it.
                int? iResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmdSQLExist) as int?;
                if (iResult.HasValue && iResult.Value == 1)
                    this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Si n'existe pas
            if (!this._Exists)
            {
                using (ITCSQLCommande cmdSQLExist = new ITCSQLCommande(cst_AlterAddDateOfAvailability, CommandType.Text, ITCTypeRequete.SQL))
                {
                    // A zero from the first ALTER skips the HighlightType command entirely and
                    // reaches the error below.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdSQLExist) != 0)
                    {
                        using (ITCSQLCommande cmdSQLExist2 = new ITCSQLCommande(cst_AlterAddHighlightType, CommandType.Text, ITCTypeRequete.SQL))
                        {
                            // If this returns zero, the method still reports an error, although
                            // the first command has already added DateOfAvailability.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdSQLExist2) != 0)
                            {
                                return ResultServiceHelper.NewResultOK();
                            }
                        }
                    }
                }
                // Reached when either ALTER returns zero.
                return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
            }

            // Sinon action automatiquement validée
            return ResultServiceHelper.NewResultOK();
        }
    }
}
