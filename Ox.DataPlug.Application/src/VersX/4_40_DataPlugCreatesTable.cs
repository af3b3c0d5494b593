/*
 * Five schema upgrade steps, each an IOxDbVersXCallBack. Three of them create DravaTix tables for
 * sub-family exclusions, restaurant choices and item references, and two add a nullable column,
 * one to Accounts and one to DravaTixSettings. Every Execute follows the same path: it wraps one
 * SQL text constant in an ITCSQLCommande, runs it through ITCManagerDriver.ExecuteNonQuery on the
 * driver taken from args, and maps a nonzero count to an OK result and zero to the
 * ErrorUpdatingDatabase error. Init, Finish and RollBack, where they are written here, only return
 * OK, so Execute is the only method that reaches the database. The steps keep no instance state
 * beyond their SQL constants.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    /// <summary>
    /// Upgrade step that creates the DravaTixItemSubFamilyExclude table. Init, Finish and
    /// RollBack do nothing, so a failure leaves no undo; only Execute touches the database.
    /// </summary>
    internal sealed class _4_40_DataDravaTixItemSubFamilyExcludeCreate
        : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// IDENTITY(1,1) has the server number rows 1, 2, 3 and so on, so inserts normally leave ID
        /// out. AccountsID and Number are required and Name may be null. Exclude is declared
        /// without NULL or NOT NULL, so whether it accepts nulls is left to the database default.
        /// </summary>
        private const string CST_CREATE_DATADRAVATIXITEMSUBFAMILYEXCLUDE = @"CREATE TABLE DravaTixItemSubFamilyExclude (
	                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                Number int NOT NULL,
	                                                Name nvarchar(30) NULL,
                                                    Exclude [bit])";

        #region ctor
        public _4_40_DataDravaTixItemSubFamilyExcludeCreate()
        {
        }
        #endregion ctor

        #region IOxDbVersXCallBack Members
        /// <summary>
        /// There is nothing to prepare before the CREATE TABLE, so Init reports success at once.
        /// </summary>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// The command is built with CommandType.Text, so the constant is sent as a raw SQL
        /// statement rather than as a procedure name.
        /// </summary>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // ok starts false and is set only from the driver's return value, so the result
            // depends on that count alone.
            bool ok = false;
            // The using block disposes the command as soon as the statement has run, before the
            // result object is built. If ExecuteNonQuery throws, the exception leaves Execute
            // without a result, but the command is still disposed.
            using (var cmd = new ITCSQLCommande(
                CST_CREATE_DATADRAVATIXITEMSUBFAMILYEXCLUDE,
                System.Data.CommandType.Text,
                ITCTypeRequete.tr_Update))
            {
                // Any nonzero return counts as success, negative values included: -1 or 3 give ok
                // = true, and only 0 gives ok = false.
                ok = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 ? true : false;
            }

            // A zero count becomes an error result carrying the ErrorUpdatingDatabase resource
            // text from SR rather than an exception, so the caller decides how to react.
            if (ok)
                return ResultServiceHelper.NewResultOK();
            else
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
        }

        /// <summary>
        /// There is no work to do after the step, so Finish returns OK.
        /// </summary>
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

    /// <summary>
    /// Adds the nullable SchedulerModuleIsActivated flag to Accounts, using the same command setup,
    /// count check and error result as the table-creating steps.
    /// </summary>
    internal sealed class _4_30_DataAccountUpdate
        : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// NULL lets the ALTER succeed on an Accounts table that already holds rows. Those rows get
        /// null in the new column, so no default value is needed.
        /// </summary>
        private const string cst_AlterColAddSchedulerModuleIsActivated = "ALTER TABLE Accounts ADD SchedulerModuleIsActivated [BIT] NULL";

        #region ctor
        public _4_30_DataAccountUpdate()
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
            using (var cmd = new ITCSQLCommande(cst_AlterColAddSchedulerModuleIsActivated, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                // As in the other steps, a count of 0 is the only value that turns into an error.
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

    /// <summary>
    /// Upgrade step that creates the DravaTixRestaurantsChoice table. It has the same shape
    /// as the sub-family exclusion table, but the flag column is Include instead of Exclude.
    /// </summary>
    internal sealed class _4_40_DataPIElecRestaurantsChoiceCreate
        : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// ID is generated by the server from 1 upward. Include, like Exclude in the sub-family
        /// table, carries no NULL or NOT NULL clause.
        /// </summary>
        private const string CST_CREATE_DATADRAVATIXRESTAURANTSCHOICE = @"CREATE TABLE DravaTixRestaurantsChoice (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                Number int NOT NULL,
	                                                Name nvarchar(30) NULL,
                                                    Include [bit])";

        #region ctor
        public _4_40_DataPIElecRestaurantsChoiceCreate()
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
            using (var cmd = new ITCSQLCommande(
                CST_CREATE_DATADRAVATIXRESTAURANTSCHOICE,
                System.Data.CommandType.Text,
                ITCTypeRequete.tr_Update))
            {
                // The result mapping matches the other creation steps: nonzero means OK, and zero
                // returns ErrorUpdatingDatabase.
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

    /// <summary>
    /// Adds MapPaymentWireTransfer to DravaTixSettings. This step derives from
    /// AbstractDbVerXCallBack, so Finish and RollBack come from that base class instead of being
    /// written here.
    /// </summary>
    internal sealed class _4_40_DataDravaTixSettingsUpdate
        : AbstractDbVerXCallBack
    {
        /// <summary>
        /// smallint holds whole numbers from -32768 to 32767. NULL lets rows already in
        /// DravaTixSettings take the new column without a default.
        /// </summary>
        private const string cst_AlterAddMapPaymentWireTransfer = "ALTER TABLE DravaTixSettings ADD MapPaymentWireTransfer [smallint] NULL";

        #region ctor
        public _4_40_DataDravaTixSettingsUpdate()
        {
        }
        #endregion ctor

        #region IOxDbVersXCallBack Members
        /// <summary>
        /// This override of the base Init only returns OK, so nothing is checked before the ALTER
        /// runs.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            bool ok = false;
            using (var cmd = new ITCSQLCommande(
                cst_AlterAddMapPaymentWireTransfer,
                System.Data.CommandType.Text,
                ITCTypeRequete.tr_Update))
            {
                // The ALTER's return value alone decides the result, and 0 maps to the
                // ErrorUpdatingDatabase error below.
                ok = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 ? true : false;
            }

            if (ok)
                return ResultServiceHelper.NewResultOK();
            else
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
        }
        #endregion IOxDbVersXCallBack Members
    }

    /// <summary>
    /// Upgrade step that creates DravaTixItemReferences, which links an account and card
    /// number to an item SKU and its reference.
    /// </summary>
    internal sealed class _4_40_DataPIElecItemReferencesCreate
        : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        /// <summary>
        /// Every column except ItemPosition is NOT NULL. Each row therefore needs an account, a
        /// card number, an SKU of up to 20 characters and a reference of up to 150.
        /// </summary>
        private const string CST_CREATE_DATAPIELECITEMRESFERENCESCREATE = @"CREATE TABLE DravaTixItemReferences (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                CardNumber int NOT NULL,
	                                                ItemSKU nvarchar(20) NOT NULL,
	                                                ItemReference nvarchar(150) NOT NULL,
	                                                ItemPosition nvarchar(150) NULL)";

        #region ctor
        public _4_40_DataPIElecItemReferencesCreate()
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
            using (var cmd = new ITCSQLCommande(
                CST_CREATE_DATAPIELECITEMRESFERENCESCREATE,
                System.Data.CommandType.Text,
                ITCTypeRequete.tr_Update))
            {
                // As in the other creation steps, success is judged only by a nonzero count from
                // the driver.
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
