/*
 * Creates the SageMuranoExportOrdersSettings table if it is absent, using the check-then-create
 * pattern of a database update callback. Init asks information_schema whether the table exists and
 * keeps the answer in _Exists. Execute then reads it to decide between running the CREATE TABLE
 * statement and returning success with the database unchanged. The flag is per instance, so Init
 * has to run on the same object before Execute for the check to take effect. A failed or
 * unreadable check leads Execute to attempt the creation.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _6_60_DataSageMuranoExportOrdersSettingsCreate : AbstractDbVerXCallBack
    {
        #region Constantes privees

        /// <summary>
        /// ID is an identity primary key, and AccountsID is NOT NULL without a unique constraint,
        /// so the schema allows several settings rows per account. Six TransactionTypeID/VATType
        /// pairs cover local, Canary, Ceuta and Melilla, EU VAT-included, EU VAT-excluded and
        /// export sales, with each VAT type a single character. Created and Modified are NOT NULL
        /// with no defaults, so inserts must set them.
        /// </summary>
        private const string cst_Create_SageMuranoExportOrdersSettings = @"CREATE TABLE SageMuranoExportOrdersSettings (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                        [AccountsID] [int] NOT NULL,
                                                            [Language] [nvarchar](2) NULL,
	                                                        [MapCategoryDocNumber] [nvarchar](10) NULL,
	                                                        [MapPaymentCC] smallint NULL,
	                                                        [MapPaymentCheck] smallint NULL,
	                                                        [MapPaymentMisc] smallint NULL,
	                                                        [MapPaymentWireTransfer] smallint NULL,
	                                                        [MapPaymentPayPal] smallint NULL,
                                                            [MapWarehouse] [nvarchar](4) NULL,
                                                            [ItemComment] [nvarchar](20) NULL,
                                                            [ItemShipping] [nvarchar](20) NULL,
                                                            [MapCustomerCentralAccount] [bit] NULL,
                                                            [CustomerCentralAccount] [nvarchar](15) NULL,
	                                                        [CustomerDefaultAccountingRoot] [nvarchar](15) NULL,
                                                            [CustomerAccountNumberPrefix] [nvarchar](15) NULL,
                                                            [CustomerDefaultVATNumber] [nvarchar](15) NULL,
                                                            [CustomerNextID] [nvarchar](15) NULL,
                                                            [LocalSalesTransactionTypeID] tinyint NULL,
                                                            [LocalSalesVATType] [nvarchar](1) NULL,
                                                            [CanarySalesTransactionTypeID] tinyint NULL,
                                                            [CanarySalesVATType] [nvarchar](1) NULL,
                                                            [CeutaAndMelillaTransactionTypeID] tinyint NULL,
                                                            [CeutaAndMelillaVATType] [nvarchar](1) NULL,
                                                            [EUVATIncSalesTransactionTypeID] tinyint NULL,
                                                            [EUVATIncSalesVATType] [nvarchar](1) NULL,
                                                            [EUVATExcSalesTransactionTypeID] tinyint NULL,
                                                            [EUVATExcSalesVATType] [nvarchar](1) NULL,
                                                            [ExportSalesTransactionTypeID] tinyint NULL,
                                                            [ExportSalesVATType] [nvarchar](1) NULL,
                                                            Created datetime NOT NULL,
	                                                        Modified datetime NOT NULL,
	                                                        SentToValnetia datetime NULL,
                                                            ValnetiaID int NULL)";

        /// <summary>
        /// Returns 1 when a table named SageMuranoExportOrdersSettings exists in any schema and 0
        /// otherwise.
        /// </summary>
        private const string cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'SageMuranoExportOrdersSettings')) then 1 else 0 end";

        #endregion

        #region Variables privees

        /// <summary>
        /// Stays false until Init reads a 1 from the existence query.
        /// </summary>
        private bool _Exists = false;

        #endregion

        #region Methodes publiques

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var CmdText = new ITCSQLCommande(cst_TableExists,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
            {
                // A null, DBNull or non-int scalar becomes null here, which leaves _Exists false
                // so Execute will attempt the creation.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, CmdText) as int?;
                if (result.HasValue)
                {
                    if (result == 1)
                    {
                        _Exists = true;
                    } 
                }
            }

            // Init itself always succeeds; a failed check only changes what Execute does.
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // si la table n'existe pas on la cree
            if (!_Exists)
            {
                using (var CmdText = new ITCSQLCommande(cst_Create_SageMuranoExportOrdersSettings,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
                {
                    int result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CmdText);

                    // The driver's return value decides the result: nonzero gives OK, and zero
                    // gives ErrorUpdatingDatabase.
                    if (result != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                } 
            }
            else
            {
                // There is nothing to do when the table exists, so repeated runs return success
                // without executing SQL.
                return ResultServiceHelper.NewResultOK();
            }


        }

        #endregion
    }
}
