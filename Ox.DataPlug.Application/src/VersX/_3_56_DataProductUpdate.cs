
/*
 * Adds five nullable columns to the Products table: EANCode, Condition, Warranty, PackagingQty and
 * CostPrice. Init issues one ALTER statement per column through args.ManagerDriver, in the order
 * the constants are listed. Each step runs only after the previous ExecuteNonQuery call returned a
 * nonzero value, and the method returns OK only after the fifth. Execute, Finish and RollBack do
 * nothing beyond returning OK.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using SR = Ox.DataPlug.Application.Resources.SR;
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    sealed class _3_56_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// EANCode is text of at most 20 characters rather than a number, so leading zeros in a
        /// code are kept as written.
        /// </summary>
        const string cst_EANCode = "ALTER TABLE Products ADD EANCode  [NVARCHAR](20) NULL";
        /// <summary>
        /// Condition and Warranty are TINYINT, which in SQL Server holds 0 to 255. A value such as
        /// 300 or -1 is rejected by the database.
        /// </summary>
        const string cst_Condition = "ALTER TABLE Products ADD Condition [TINYINT] NULL";
        const string cst_Warranty = "ALTER TABLE Products ADD Warranty [TINYINT] NULL";
        /// <summary>
        /// SMALLINT limits PackagingQty to -32768 through 32767.
        /// </summary>
        const string cst_PackagingQty = "ALTER TABLE Products ADD PackagingQty [SMALLINT] NULL";
        /// <summary>
        /// FLOAT is approximate binary floating point, so a cost such as 0.1 is stored as the
        /// nearest representable value rather than exactly.
        /// </summary>
        const string cst_CostPrice = "ALTER TABLE Products ADD CostPrice [FLOAT] NULL";
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public _3_56_DataProductUpdate() : base(typeof(_3_56_DataProductUpdate)) { }
        #endregion

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande tSQLCommande = new ITCSQLCommande(cst_EANCode, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

            // If the EANCode call returns zero, none of the four later columns is attempted and
            // control drops to the error return.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
            {
                tSQLCommande = new ITCSQLCommande(cst_Condition, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                {
                    tSQLCommande = new ITCSQLCommande(cst_Warranty, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);

                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                    {

                        tSQLCommande = new ITCSQLCommande(cst_PackagingQty, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0)
                        {
                            tSQLCommande = new ITCSQLCommande(cst_CostPrice, CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Other);
                            // Reaching OK needs all five calls to return nonzero. A zero from this
                            // last call leaves the first four columns added and still reports an
                            // error.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, tSQLCommande) != 0) return ResultServiceHelper.NewResultOK();

                        }
                    }
                }
            }


            // A single error result covers all five failure points, without naming the column that
            // stopped the chain.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
