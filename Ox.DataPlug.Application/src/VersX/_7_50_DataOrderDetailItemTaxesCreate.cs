/*
 * Creates the OrdersDetailItemTaxes table when information_schema reports no table of that name.
 * Init runs the existence query and records the result in _Exists. Execute, which must come after
 * Init on the same instance, issues the CREATE TABLE only when the flag is still false; otherwise
 * it reports success without touching the database. The table holds order, order-line, item and
 * tax-rate keys, plus the rate name, the rate value and the Created, Modified and SentToValnetia
 * timestamps.
 */
using System;
using System.Linq;

using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _7_50_DataOrderDetailItemTaxesCreate : AbstractDbVerXCallBack
    {
        #region private fields
        /// <summary>
        /// Stays false until Init sees a 1, so a missing or failed check leads Execute to attempt
        /// the create.
        /// </summary>
        private Boolean _Exists = false;
        /// <summary>
        /// Checks by table name across all schemas, returning int 1 when found and 0 otherwise.
        /// </summary>
        private const String cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'OrdersDetailItemTaxes')) then 1 else 0 end";
        /// <summary>
        /// ValnetiaID is NOT NULL here, unlike the nullable ValnetiaID of the other tax tables, so
        /// every insert must supply it; TaxRate and RelatedOperation have no NULL clause and take
        /// the server default nullability.
        /// </summary>
        private const String cst_CREATE_ORDER_ITEM_TAXES = @"CREATE TABLE OrdersDetailItemTaxes(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            OrdersID int NULL,
                                                            OrderDetailID int NULL,
                                                            ItemOxID int NULL,
                                                            TaxRateOxID int NULL,
                                                            TaxRateName [nvarchar] (30) NULL,
                                                            TaxRate float,
                                                            RelatedOperation tinyint,
		                                                    ValnetiaID int NOT NULL,
	                                                        Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL)";
        #endregion

        #region public methods
        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Text))
            {
                // Only a boxed Int32 equal to 1 marks the table as present; null or any other type
                // counts as absent.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is Int32 res)
                {
                    if (res == 1)
                    {                        
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // ID is an IDENTITY(1,1) primary key, so inserts must not supply it. Created and
                // Modified are NOT NULL with no default in the DDL, so callers must set them.
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_CREATE_ORDER_ITEM_TAXES, System.Data.CommandType.Text, ITCTypeRequete.Text))
                {
                    // A zero result is the only case reported as the update error; any other
                    // value, negative included, counts as created.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                        return ResultServiceHelper.NewResultOK();
                    else
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
                return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}
