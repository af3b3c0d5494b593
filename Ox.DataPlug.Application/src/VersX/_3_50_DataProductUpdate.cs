/*
 * Adds thirteen nullable columns to the Products table: a default-option flag, three option value
 * IDs, three option type IDs, a linked-updating flag, three short option value codes, a parent SKU
 * and a parent ID. Init issues one ALTER TABLE per column in a fixed order through
 * args.ManagerDriver. It returns an SR.ErrorUpdatingDatabase error at the first call that returns
 * zero. Execute, Finish and RollBack do nothing but report success.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la [Table] Products
    /// </summary>
    internal sealed class _3_50_DataProductUpdate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Query

        /// <summary>
        /// With [bit] NULL, existing products read NULL in OptionIsDefault, meaning neither default
        /// nor non-default, until a value is written.
        /// </summary>
        private const string cst_AlterColOptionIsDefault = "ALTER TABLE Products ADD OptionIsDefault  [bit] NULL";
        /// <summary>
        /// OptionValueID, OptionTypeID and OptionValueCode each come in slots 1 to 3, so these
        /// columns give a product room for at most three option values.
        /// </summary>
        private const string cst_AlterColOptionValueID1 = "ALTER TABLE Products ADD OptionValueID1 [INT] NULL";
        private const string cst_AlterColOptionValueID2 = "ALTER TABLE Products ADD OptionValueID2 [INT] NULL";
        private const string cst_AlterColOptionValueID3 = "ALTER TABLE Products ADD OptionValueID3 [INT] NULL";
        /// <summary>
        /// The type IDs are added after all three value IDs rather than slot by slot, so a failure
        /// here can leave value IDs without matching type IDs.
        /// </summary>
        private const string cst_AlterColOptionTypeID1 = "ALTER TABLE Products ADD OptionTypeID1 [INT] NULL";
        private const string cst_AlterColOptionTypeID2 = "ALTER TABLE Products ADD OptionTypeID2 [INT] NULL";
        private const string cst_AlterColOptionTypeID3 = "ALTER TABLE Products ADD OptionTypeID3 [INT] NULL";
        /// <summary>
        /// LinkedUpdating is also a nullable bit, so it has three states: 1, 0 and NULL.
        /// </summary>
        private const string cst_AlterColLinkedUpdating = "ALTER TABLE Products ADD LinkedUpdating [bit] NULL";
        /// <summary>
        /// NVARCHAR(6) means each option value code holds at most six characters.
        /// </summary>
        private const string cst_AlterColOptionValueCode1 = "ALTER TABLE Products ADD OptionValueCode1 [NVARCHAR](6) NULL";
        private const string cst_AlterColOptionValueCode2 = "ALTER TABLE Products ADD OptionValueCode2 [NVARCHAR](6) NULL";
        private const string cst_AlterColOptionValueCode3 = "ALTER TABLE Products ADD OptionValueCode3 [NVARCHAR](6) NULL";
        /// <summary>
        /// NVARCHAR(20) means a parent SKU holds at most 20 characters.
        /// </summary>
        private const string cst_AlterColParentItemSKU = "ALTER TABLE Products ADD ParentItemSKU [NVARCHAR](20) NULL";
        /// <summary>
        /// The constant says ParentOxID, but the column it adds is named ParentID, so SQL against
        /// the table must use ParentID.
        /// </summary>
        private const string cst_AlterColParentOxID = "ALTER TABLE Products ADD ParentID [INT] NULL";
        #endregion

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Reused for each of the thirteen statements; each step replaces it before running it.
            ITCSQLCommande _Command;

            #region Alter Product

            #region OptionIsDefault

            // Type de OptionIsDefault
            _Command = new ITCSQLCommande(cst_AlterColOptionIsDefault, CommandType.Text, ITCTypeRequete.Other);
            // Zero from ExecuteNonQuery is the only failure signal. Returning here means none of
            // the thirteen columns was added.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionValueID1

            // OptionValueID1
            _Command = new ITCSQLCommande(cst_AlterColOptionValueID1, CommandType.Text, ITCTypeRequete.Other);
            // From here on, an early return leaves the columns added by previous steps in
            // Products, because nothing in this class drops them.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionValueID2

            // OptionValueID2
            _Command = new ITCSQLCommande(cst_AlterColOptionValueID2, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionValueID3

            // OptionValueID3
            _Command = new ITCSQLCommande(cst_AlterColOptionValueID3, CommandType.Text, ITCTypeRequete.Other);
            // Third value ID slot. The slot numbers 1, 2 and 3 are part of the column names, not
            // separate rows.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionTypeID1

            // OptionTypeID1
            _Command = new ITCSQLCommande(cst_AlterColOptionTypeID1, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionTypeID2

            // OptionTypeID2
            _Command = new ITCSQLCommande(cst_AlterColOptionTypeID2, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionTypeID3

            // OptionTypeID3
            _Command = new ITCSQLCommande(cst_AlterColOptionTypeID3, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region LinkedUpdating

            // LinkedUpdating
            _Command = new ITCSQLCommande(cst_AlterColLinkedUpdating, CommandType.Text, ITCTypeRequete.Other);
            // LinkedUpdating is added eighth, between the type IDs and the value codes.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionValueCode1

            // OptionValueCode1
            _Command = new ITCSQLCommande(cst_AlterColOptionValueCode1, CommandType.Text, ITCTypeRequete.Other);
            // The value codes come after all the IDs, so a failure here leaves IDs without codes.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionValueCode2

            // OptionValueCode2
            _Command = new ITCSQLCommande(cst_AlterColOptionValueCode2, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region OptionValueCode3

            // OptionValueCode3
            _Command = new ITCSQLCommande(cst_AlterColOptionValueCode3, CommandType.Text, ITCTypeRequete.Other);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ParentItemSKU

            // ParentItemSKU
            _Command = new ITCSQLCommande(cst_AlterColParentItemSKU, CommandType.Text, ITCTypeRequete.Other);
            // The parent columns come last, so they are the first to be missing when an earlier
            // step fails.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion

            #region ParentID

            // ParentID
            _Command = new ITCSQLCommande(cst_AlterColParentOxID, CommandType.Text, ITCTypeRequete.Other);
            // This is the last step. Init reaches the success result only when all thirteen calls
            // return non-zero.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == 0)
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);

            #endregion
            #endregion


            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// There is nothing to do after Init for this table, so success is returned
        /// unconditionally.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Also does no work and returns success.
        /// </summary>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns success without dropping any of the thirteen columns.
        /// </summary>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }
}
