/*
 * Adds the nullable SageFindCategory bit column to Accounts as an IOxDbVersXCallBack step. Its
 * Init, Finish and RollBack return OK, so Execute alone changes the database. Execute runs the
 * ALTER through ITCManagerDriver.ExecuteNonQuery and turns a nonzero count into OK and zero into
 * the ErrorUpdatingDatabase error.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    internal sealed class _4_61_DataAccountUpdate
        : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// NULL lets existing Accounts rows take the new column without a default value.
        /// </summary>
        private const string cst_AlterColAddSageFindCategory = "ALTER TABLE Accounts ADD SageFindCategory [BIT] NULL";

        #region ctor
        public _4_61_DataAccountUpdate()
        {
        }
        #endregion ctor

        #region IOxDbVersXCallBack Members
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            bool ok = false;
            using (var cmd = new ITCSQLCommande(cst_AlterColAddSageFindCategory, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                // The command is disposed before the result is built. ok is true for any nonzero
                // count, for example -1, and false only for 0.
                ok = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 ? true : false;
            }

            if (ok)
                return ResultServiceHelper.NewResultOK();
            else
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
        }

        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
        #endregion IOxDbVersXCallBack Members
    }
}
