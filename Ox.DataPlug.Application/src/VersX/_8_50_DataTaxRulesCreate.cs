/*
 * Creates the TaxRules table when information_schema lists none by that name. Init records the
 * check in _Exists. Execute, run after Init on the same instance, runs CREATE TABLE only when the
 * flag is false and otherwise returns success without a command. A rule row stores user tax
 * classes, product tax classes and tax rates, each as an included and an excluded ntext column,
 * plus a smallint Priority, external keys and the three timestamps.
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
    internal sealed class _8_50_DataTaxRulesCreate : AbstractDbVerXCallBack
    {
        #region private fields
        /// <summary>
        /// Left false unless Init reads int 1, in which case Execute skips the create; otherwise
        /// Execute tries it.
        /// </summary>
        private Boolean _Exists = false;
        /// <summary>
        /// Matches the table name in any schema.
        /// </summary>
        private const String cst_TableExists = @"select case when exists((select * from information_schema.tables where table_name = 'TaxRules')) then 1 else 0 end";
        /// <summary>
        /// The class and rate lists are free ntext, not foreign keys, so the database does not
        /// check them against ProductTaxClasses, UserTaxClasses or TaxRates. Priority is smallint,
        /// ranging from -32768 to 32767.
        /// </summary>
        private const String CST_CREATE_TAXRULES = @"CREATE TABLE TaxRules(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            Name [nvarchar] (50) NULL,
                                                            UserTaxClasses [ntext] NULL,
	                                                        UserTaxClassesToExclude [ntext] NULL,
                                                            ProductTaxClasses [ntext] NULL,
	                                                        ProductTaxClassesToExclude [ntext] NULL,
                                                            TaxRates [ntext] NULL,
	                                                        TaxRatesToExclude [ntext] NULL,
                                                            Priority smallint NULL,
	                                                        ValnetiaID int NULL,
	                                                        ExternalID nvarchar(50) NULL,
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
                // A null or non-Int32 scalar skips the flag entirely.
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
                using (ITCSQLCommande cmd = new ITCSQLCommande(CST_CREATE_TAXRULES, System.Data.CommandType.Text, ITCTypeRequete.Text))
                {
                    // Any nonzero return is success; zero becomes the update error.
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
