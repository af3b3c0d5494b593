/*
 * Creates the TaxRates table if information_schema has no table by that name. Init runs the
 * existence query and keeps the answer in _Exists. Execute, run after Init on the same instance,
 * issues CREATE TABLE only when the flag is false and otherwise returns success at once. Each row
 * describes a rate by country code, state and zip-code filter, with the rate value, a tax type and
 * its name, external identifiers and the three timestamps.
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
    internal sealed class _8_50_DataTaxRatesCreate : AbstractDbVerXCallBack
    {
        #region private fields
        /// <summary>
        /// Holds Init's finding for Execute. A null or non-int scalar leaves it false, so the
        /// create is attempted.
        /// </summary>
        private Boolean _Exists = false;
        /// <summary>
        /// Looks only at the table name, in any schema.
        /// </summary>
        private const String cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'TaxRates')) then 1 else 0 end";
        /// <summary>
        /// CountryISOCode is sized for 2 characters and State for 4. ZipCodeFilterMin and
        /// ZipCodeFilterMax are int, while ZipCodeFilterRule is text. Apart from ID, Created and
        /// Modified, every column accepts NULL.
        /// </summary>
        private const String CST_CREATE_TAXRATES = @"CREATE TABLE TaxRates(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            Name [nvarchar] (30) NULL,
                                                            EUZone bit NULL,
                                                            CountryISOCode [nvarchar] (2) NULL,
	                                                        State [nvarchar] (4) NULL,
	                                                        ZipCodeIsRange bit NULL,
	                                                        ZipCodeFilterRule [nvarchar] (20) NULL,
                                                            ZipCodeFilterMin int NULL,
	                                                        ZipCodeFilterMax int NULL,
	                                                        TaxRate float NULL,
	                                                        TaxType tinyint NULL,
	                                                        TaxTypeName nText NULL,
	                                                        ValnetiaID int NULL,
	                                                        ExternalID nvarchar(50) NULL,
		                                                    ExternalID1 nvarchar(35) NULL,
		                                                    ExternalID2 nvarchar(5) NULL,
		                                                    AppID nvarchar(40) NULL,
		                                                    Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL)";
        #endregion

        #region public methods
        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Text))
            {
                // The CASE yields int 1 when the table is found, so only that value sets the flag.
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
                using (ITCSQLCommande cmd = new ITCSQLCommande(CST_CREATE_TAXRATES, System.Data.CommandType.Text, ITCTypeRequete.Text))
                {
                    // Only a zero result is mapped to the update error; any other value counts as
                    // created.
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
