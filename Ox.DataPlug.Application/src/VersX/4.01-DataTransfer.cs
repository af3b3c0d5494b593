/*
 * Version 4.01 schema-upgrade steps create five accounting settings tables and then reshape the
 * Orders table. AccountingPaymentSettings, AccountingItemCategorySettings and
 * AccountingUserCategorySettings share one layout: required AccountsID and ValnetiaID, a
 * 100-character label column, a 20-character account column, and Created, Modified and
 * SentToValnetia timestamps. AccountingTaxSettings replaces the label column with a float TaxRate,
 * and AccountingSettings holds a wide set of journal, account and export options. Some steps
 * implement IOxDbVersXCallBack directly with Execute, Finish and RollBack that do no work; others
 * derive from AbstractDbVerXCallBack and override only Init. The Orders step adds
 * AccountingTransfer and rebuilds TrackingNumber as nvarchar(25) through a temporary column, with
 * each ALTER gated on the previous one reporting nonzero.
 */
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Metier de la version 4.01 de la creation de la table AccountingTaxSettings
    /// </summary>
    internal sealed class _4_01_DataAccountingTaxSettingsCreate : AbstractDbVerXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table AccountingTaxSettings
        /// </summary>
        private const string CST_CREATE_ACCOUNTINGTAXSETTINGS = @"CREATE TABLE AccountingTaxSettings (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                TaxRate float NOT NULL,
                                                    TaxAccount nvarchar(20) NULL,	                                                
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_01_DataAccountingTaxSettingsCreate()
            : base()
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init"/>
        /// <param name="sender">L'expediteur de l'evenement</param>
        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Unlike the mapping tables, ValnetiaID is NOT NULL here, so every row must carry it
            // on insert. TaxRate is stored as float, meaning approximate floating point rather
            // than an exact decimal.
            using (ITCSQLCommande request = new ITCSQLCommande(CST_CREATE_ACCOUNTINGTAXSETTINGS, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A nonzero return from the driver is the only success signal, and a zero return
                // skips to the error below. The using block disposes the command on both paths.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Reached when the driver returned zero; only the generic SR.ErrorUpdatingDatabase
            // message is reported, not the driver's value.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        #endregion
    }

    /// <summary>
    /// Metier de la version 4.01 de la creation de la table AccountingSettings
    /// </summary>
    internal sealed class _4_01_DataAccountingSettingsCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table AccountingSettings
        /// </summary>
        private const string CST_CREATE_ACCOUNTINGSETTINGS = @"CREATE TABLE AccountingSettings (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                SalesJournal nvarchar(10) NULL,
                                                    SalesAccount nvarchar(20) NULL,	
                                                    CustomersAccount nvarchar(20) NULL,
                                                    CustomersAccountNoType tinyint NULL,
                                                    PaymentJournal nvarchar(10) NULL,
                                                    PaymentAccount nvarchar(20) NULL,
                                                    ShippingAccount nvarchar(20) NULL,	                                                
		                                            DiscountAccount nvarchar(20) NULL,
                                                    SalesTaxAccount nvarchar(20) NULL,
                                                    SalesEcoTaxAccount nvarchar(20) NULL,
                                                    ApplyDiscountAccounting bit NULL,
                                                    CompleteAccountNumberWithZeros bit NULL,
                                                    AccountMaxLength tinyint NULL,
                                                    DestinationPath nvarchar(255) NULL,
                                                    DefaultSoftwareFormat tinyint NULL,  
                                                    SendMail bit NULL,
                                                    Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_01_DataAccountingSettingsCreate()
            : base(null)
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Journals are limited to 10 characters, account numbers to 20 and DestinationPath to
            // 255. CustomersAccountNoType, AccountMaxLength and DefaultSoftwareFormat are tinyint,
            // so 0 to 255, and the option flags are nullable bit columns. Only AccountsID,
            // ValnetiaID, Created and Modified must be given on insert.
            using (ITCSQLCommande request = new ITCSQLCommande(CST_CREATE_ACCOUNTINGSETTINGS, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // Success is judged solely by a nonzero driver return; zero leaves the block and
                // falls to the error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Reached only on a zero driver return, with the generic database-update error.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <see cref="IOxDbVersXCallBack.Execute(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // No work in this phase, because Init already created the table.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.Finish(object, IOxDbVersXCallBackArgs)"/>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing to finalize, so this always reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.RollBack(object, IOxDbVersXRollBackArgs)"/>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Does not drop AccountingSettings: the table created by Init stays, and the result is
            // still OK.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }

    /// <summary>
    /// Metier de la version 4.01 de la creation de la table AccountingPaymentSettings
    /// </summary>
    internal sealed class _4_01_DataAccountingPaymentSettingsCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table AccountingPaymentSettings
        /// </summary>
        private const string CST_CREATE_ACCOUNTINGPAYMENTSETTINGS = @"CREATE TABLE AccountingPaymentSettings (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                PaymentMethod nvarchar(100) NULL,
                                                    PaymentAccount nvarchar(20) NULL,	                                                
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_01_DataAccountingPaymentSettingsCreate()
            : base(null)
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // A payment method name may be up to 100 characters, while the matching PaymentAccount
            // is capped at 20. Every row needs both AccountsID and ValnetiaID.
            using (ITCSQLCommande request = new ITCSQLCommande(CST_CREATE_ACCOUNTINGPAYMENTSETTINGS, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A nonzero driver return means success; zero falls through to the error result.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Reached only when the driver returned zero.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <see cref="IOxDbVersXCallBack.Execute(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // No work in this phase, because Init already created the table.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.Finish(object, IOxDbVersXCallBackArgs)"/>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing to finalize, so this always reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.RollBack(object, IOxDbVersXRollBackArgs)"/>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Does not drop AccountingPaymentSettings: the table stays after a rollback of this
            // step.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }

    /// <summary>
    /// Metier de la version 4.01 de la creation de la table AccountingItemCategorySettings
    /// </summary>
    internal sealed class _4_01_DataAccountingItemCategorySettingsCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table AccountingItemCategorySettings
        /// </summary>
        private const string CST_CREATE_ACCOUNTINGITEMCATEGORYSETTINGS = @"CREATE TABLE AccountingItemCategorySettings (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                ItemCategory nvarchar(100) NULL,
                                                    ItemCategoryAccount nvarchar(20) NULL,	                                                
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_01_DataAccountingItemCategorySettingsCreate()
            : base(null)
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // ItemCategory holds up to 100 characters and is paired with ItemCategoryAccount,
            // which holds up to 20. Both may be null, but AccountsID and ValnetiaID may not.
            using (ITCSQLCommande request = new ITCSQLCommande(CST_CREATE_ACCOUNTINGITEMCATEGORYSETTINGS, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A nonzero driver return means success; zero falls through to the error result.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Reached only when the driver returned zero.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <see cref="IOxDbVersXCallBack.Execute(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // No work in this phase, because Init already created the table.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.Finish(object, IOxDbVersXCallBackArgs)"/>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing to finalize, so this always reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.RollBack(object, IOxDbVersXRollBackArgs)"/>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Does not drop AccountingItemCategorySettings: the table stays after a rollback of
            // this step.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }

    /// <summary>
    /// Metier de la version 4.01 de la creation de la table AccountingUserCategorySettings
    /// </summary>
    internal sealed class _4_01_DataAccountingUserCategorySettingsCreate : AbstractDbVerXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table AccountingUserCategorySettings
        /// </summary>
        private const string CST_CREATE_ACCOUNTINGUSERCATEGORYSETTINGS = @"CREATE TABLE AccountingUserCategorySettings (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                UserCategory nvarchar(100) NULL,
                                                    UserCategoryAccount nvarchar(20) NULL,	                                                
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_01_DataAccountingUserCategorySettingsCreate()
            : base()
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init"/>
        /// <param name="sender">L'expediteur de l'evenement</param>
        /// <param name="args">Les arguments</param>
        /// <returns>Result</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The layout mirrors the item category table, with UserCategory (up to 100 characters)
            // and UserCategoryAccount (up to 20). The using block disposes the command on either
            // path.
            using (ITCSQLCommande request = new ITCSQLCommande(CST_CREATE_ACCOUNTINGUSERCATEGORYSETTINGS, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A nonzero driver return means success; zero falls through to the error result.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Reached only when the driver returned zero; the driver's value is not passed on.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }


        #endregion
    }

    /// <summary>
    /// Metier de la version 4.01 de la mise à jour de la table Orders
    /// </summary>
    internal sealed class _4_01_DataOrdersUpdate : AbstractDbVerXCallBack
    {

        #region ALTER TABLE

        /// <summary>
        /// La requete permettant de modifier la table Orders pour ajouter le champ AccountingTransfer
        /// </summary>
        private const string cst_AlterAccountingTransfer = @"ALTER TABLE Orders ADD AccountingTransfer bit NULL";

        /// <summary>
        /// Temporary nvarchar(10) column that holds the TrackingNumber values while the real column
        /// is dropped and added again.
        /// </summary>
        private const string cst_AlterTempTrackingNumber = @"ALTER TABLE Orders ADD TempTrackingNumber [nvarchar](10) NULL";

        /// <summary>
        /// No WHERE clause, so every row's TrackingNumber is copied into the temporary column, null
        /// values included.
        /// </summary>
        private const string cst_BackupTrackingNumber = @"UPDATE Orders  SET TempTrackingNumber = TrackingNumber";

        /// <summary>
        /// Drops the TrackingNumber column itself, so it must only run after the backup UPDATE has
        /// copied its values.
        /// </summary>
        private const string cst_DropPackagingQty = @"ALTER TABLE Orders DROP COLUMN TrackingNumber";

        /// <summary>
        /// Adds TrackingNumber back as nullable nvarchar(25). ALTER TABLE ADD places it after the
        /// existing columns, so its position in Orders changes.
        /// </summary>
        private const string cst_AlterTrackingNumber = @"ALTER TABLE Orders ADD TrackingNumber [nvarchar](25) NULL";

        /// <summary>
        /// Copies the saved values back into the new TrackingNumber for every row.
        /// </summary>
        private const string cst_RestoreTrackingNumber = @"UPDATE Orders SET TrackingNumber = TempTrackingNumber";

        /// <summary>
        /// Removes TempTrackingNumber once its values are restored, leaving only the widened
        /// TrackingNumber.
        /// </summary>
        private const string cst_DropTempPackagingQty = @"ALTER TABLE Orders DROP COLUMN TempTrackingNumber";
        
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_01_DataOrdersUpdate()
            : base()
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init(object, IOxDbVersXCallBackArgs)"/>
        /// <param name="sender">L'expediteur de l'evenement</param>
        public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The first step adds AccountingTransfer. If the driver reports zero here, none of the
            // TrackingNumber steps run and the error at the end is returned.
            ITCSQLCommande modifAccountingTransfer = new ITCSQLCommande(cst_AlterAccountingTransfer, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);

            // Each following step is nested inside the nonzero check of the one before, so the
            // chain stops at the first ALTER that reports zero.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, modifAccountingTransfer) != 0)
            {  //AccountingTransfer

                // The second step adds the temporary column, which must exist before the backup
                // UPDATE can write into it.
                ITCSQLCommande modifTempTrackingNumber = new ITCSQLCommande(cst_AlterTempTrackingNumber, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);

                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, modifTempTrackingNumber) != 0)
                {  //TempTrackingNumber

                    // The third step copies TrackingNumber into TempTrackingNumber before the
                    // original column is dropped; without it, the drop would discard every
                    // tracking number.
                    ITCSQLCommande backupTrackingNumber = new ITCSQLCommande(cst_BackupTrackingNumber, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                    // The return value is not checked, so, unlike the ALTER steps, a zero result
                    // here does not stop the chain.
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, backupTrackingNumber); //BackupTrackingNumber

                    // The fourth step drops the original TrackingNumber column.
                    ITCSQLCommande dropTrackingNumber = new ITCSQLCommande(cst_DropPackagingQty, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);

                    // If the drop reports zero, the method returns the error with
                    // AccountingTransfer and TempTrackingNumber already added and the backup
                    // already made; nothing in this method undoes them.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dropTrackingNumber) != 0)
                    { //Drop TrackingNumber

                        // The fifth step adds TrackingNumber back with the wider nvarchar(25)
                        // type.
                        ITCSQLCommande modifTrackingNumber = new ITCSQLCommande(cst_AlterTrackingNumber, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);

                        // If this step reports zero, Orders has no TrackingNumber column at all,
                        // and the values exist only in TempTrackingNumber.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, modifTrackingNumber) != 0)
                        {//TrackingNumber

                            // The sixth step copies the saved values back. Every value fits,
                            // because the new column (25 characters) is wider than the temporary
                            // one (10).
                            ITCSQLCommande restoreTrackingNumber = new ITCSQLCommande(cst_RestoreTrackingNumber, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
                            // As with the backup, the result is not checked, so the final drop
                            // runs whatever this call reports.
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, restoreTrackingNumber); //RestoreTrackingNumber


                            // The seventh step removes the temporary column. It must come after
                            // the restore, or the saved values would be lost.
                            ITCSQLCommande dropTempTrackingNumber = new ITCSQLCommande(cst_DropTempPackagingQty, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery);

                            // The whole chain counts as successful only when this last drop also
                            // reports nonzero.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, dropTempTrackingNumber) != 0)
                            { //Drop TempTrackingNumber   

                                // All seven statements have run, and Orders now has
                                // AccountingTransfer and a 25-character TrackingNumber.
                                return ResultServiceHelper.NewResultOK();

                            }
                        }
                    }
                }
            }

            // Reached when any gated step returns zero. The result does not say which step stopped
            // the chain, and columns added before that point remain.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        #endregion
    }


}
