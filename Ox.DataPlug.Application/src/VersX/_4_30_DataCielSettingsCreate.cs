/*
 * Creates the CielSettings table as an AbstractDbVerXCallBack step. The table keeps one row per
 * account of connection details, item and user filters, numbering counters and payment-type
 * mappings. Init only reports success. Execute sends the CREATE TABLE text through the driver in
 * args, and a non-zero return becomes OK while a zero return becomes the ErrorUpdatingDatabase
 * error.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Contracts;

    using Ox.Sys.OxServices.Helpers;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    internal sealed class _4_30_DataCielSettingsCreate : AbstractDbVerXCallBack
    {
        #region Champs et Const

        /// <summary>
        /// The table has thirty-one columns keyed by AccountsId; as the primary key it allows one
        /// row per account. The text columns and ActiveScheduler are declared NULL. The other bit
        /// columns, the AccountRefNumber, DocumentNumber and PaymentNumber integers, and the
        /// UserType tinyint state no nullability and take the database default. Item categories,
        /// item codes and user categories are each stored as a Start and End pair. Widths bound
        /// what fits: PathFileName holds up to 260 characters, the account, document and payment
        /// prefixes 6 and ItemRefPrefix 8, and UserType accepts only 0 to 255.
        /// </summary>
        private const string cst_Create_CielSettings =
                                            @"CREATE TABLE CielSettings (
	                                                        AccountsId int NOT NULL PRIMARY KEY,
                                                            ActiveScheduler [bit] NULL,
                                                            PathFileName [nvarchar](260) NULL,
                                                            UserName [nvarchar](50) NULL,
                                                            UserPassword [nvarchar](50) NULL,
                                                            Warehouse [nvarchar](13) NULL,
                                                            StartItemCategory [nvarchar](13) NULL,
                                                            EndItemCategory [nvarchar](13) NULL,
                                                            StartItemCode [nvarchar](15) NULL,
                                                            EndItemCode [nvarchar](15) NULL,
                                                            OnlyAvailableStock [bit],
                                                            AvailableQtyInStock [bit],
                                                            ItemPublished [bit],
                                                            ChooseItemCategories [bit],
                                                            ChooseWarehouse [bit],
                                                            StartUserCategory [nvarchar](35) NULL,
                                                            ChooseUserCategories [bit],
                                                            EndUserCategory [nvarchar](35) NULL,
                                                            AccountRefPrefix [nvarchar](6) NULL,
                                                            AccountRefNumber int,
                                                            ItemRefPrefix [nvarchar](8) NULL,
                                                            DocumentNumberPrefix [nvarchar](6) NULL,
                                                            DocumentNumber int ,
                                                            PaymentNumberPrefix [nvarchar](6) NULL,
                                                            PaymentNumber int,
                                                            MapPaymentCheck [nvarchar](20) NULL,
                                                            MapPaymentCC [nvarchar](20) NULL,
                                                            MapPaymentMisc [nvarchar](20) NULL,
                                                            MapPaymentWireTransfer [nvarchar](20) NULL,
                                                            ExportToInvoice [bit],
                                                            UserType [tinyint])";

        #endregion

        #region Constructeurs

        public _4_30_DataCielSettingsCreate()
            : base()
        { }

        #endregion

        #region Méthodes

        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            // The CREATE TABLE is sent without checking whether CielSettings already exists, so
            // the step relies on the table being absent. The using block disposes the command
            // whether the method returns OK or the ErrorUpdatingDatabase error.
            using (var cmd = new ITCSQLCommande(cst_Create_CielSettings, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
          
            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
        }

        #endregion    
    }
}
