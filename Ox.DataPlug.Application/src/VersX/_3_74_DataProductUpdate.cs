/*
 * Extends the Products table with four ntext columns through a chain of ALTER TABLE statements
 * sent by ITCManagerDriver.ExecuteNonQuery on the driver in the callback arguments. The class
 * holds no fields. Init alone touches the database and decides the outcome, while Execute, Finish
 * and RollBack return a new OK result each time. The statements run in the order RelatedItems,
 * RelatedItemOf, HigherEndItems, LowerEndItems, and each one runs only after the previous one
 * returns nonzero.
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
    /// <summary>
    /// Schema step that adds four nullable ntext product-link columns to Products.
    /// </summary>
    internal sealed class _3_74_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constants
        /// <summary>
        /// All four columns are nullable ntext with no declared length, so existing products need
        /// no value for any of them.
        /// </summary>
        private const string cst_AlterAddRelatedItems = "ALTER TABLE Products ADD RelatedItems [nText] NULL";
        private const string cst_AlterAddRelatedItemOf = "ALTER TABLE Products ADD RelatedItemOf [nText] NULL";
        private const string cst_AlterAddHigherEndItems = "ALTER TABLE Products ADD HigherEndItems [nText] NULL";
        private const string cst_AlterAddLowerEndItems = "ALTER TABLE Products ADD LowerEndItems [nText] NULL";
        #endregion

        #region Object

        //------------------------------------------------------------------------------------------------------------------------
        public _3_74_DataProductUpdate()
        {
        }

        #endregion

        #region Methods
        #region Public

        /// <summary>
        /// Each ALTER runs in its own using block, inside the block of the previous one, so every
        /// command is disposed whether the chain finishes or stops early.
        /// </summary>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande l_ProductsCommande = new ITCSQLCommande(_3_74_DataProductUpdate.cst_AlterAddRelatedItems, CommandType.Text))
            {
                // A zero result ends the chain; later columns are not attempted, and earlier ones
                // are not removed.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_ProductsCommande) != 0)
                {
                    // Despite its name, this command adds RelatedItemOf; none of the local names
                    // match the columns their commands add.
                    using (ITCSQLCommande l_ProductsDistributionCommande = new ITCSQLCommande(_3_74_DataProductUpdate.cst_AlterAddRelatedItemOf, CommandType.Text))
                    {
                        // Example: if RelatedItemOf returns 0, RelatedItems stays on Products,
                        // HigherEndItems and LowerEndItems are never sent, and control leaves this
                        // using block for the error return.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_ProductsDistributionCommande) != 0)
                        {
                            using (ITCSQLCommande l_ProductsDistributionCommandeA = new ITCSQLCommande(_3_74_DataProductUpdate.cst_AlterAddHigherEndItems, CommandType.Text))
                            {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_ProductsDistributionCommandeA) != 0)
                                {
                                    // LowerEndItems is last, and its nonzero result is the only
                                    // path to the OK return.
                                    using (ITCSQLCommande l_ProductsOptionCommande = new ITCSQLCommande(_3_74_DataProductUpdate.cst_AlterAddLowerEndItems, CommandType.Text))
                                    {
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_ProductsOptionCommande) != 0)
                                        {
                                            // Returning here leaves all four using blocks, so the
                                            // commands are disposed innermost first.
                                            return ResultServiceHelper.NewResultOK();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached whenever any statement in the chain returns 0.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
        }

        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns OK without dropping any of the four columns.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
        #endregion
    }
}
