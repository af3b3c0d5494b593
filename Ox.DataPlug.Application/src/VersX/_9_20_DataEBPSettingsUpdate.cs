/*
 * Adds five nullable columns to the EBPSettings table as a schema update step. Init counts how
 * many of the five already exist and stores the outcome in _Exists. Execute reads that flag and,
 * when it is false, runs the ALTER commands from CommandList one after another. Execute therefore
 * depends on Init having run first on the same instance; without it the flag keeps its default of
 * false and all five columns are added.
 */
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_20_DataEBPSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Sql

        /// <summary>
        /// Set by Init only when all five columns are found; otherwise it stays false, so Execute
        /// treats a partial match as a table that still needs the columns.
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// Count(16) counts matching rows like Count(*), one row per listed column present on
        /// EBPSettings, so the result runs from 0 to 5.
        /// </summary>
        private const string cst_ColumnsExists = @"select Count(16) from information_schema.columns where table_name = 'EBPSettings' 
																and ( Column_Name='ItemCA' or Column_Name='ItemPT' or Column_Name='TaxCACountryISOCode' or Column_Name='TaxPTCountryISOCode' or Column_Name='DefaultLanguageISOCode' )";

        private const string cst_AlterAddItemCA = "ALTER TABLE EBPSettings ADD ItemCA [bit] NULL";

        private const string cst_AlterAddItemPT = "ALTER TABLE EBPSettings ADD ItemPT [bit] NULL";

        private const string cst_AlterAddTaxCACountryISOCode = "ALTER TABLE EBPSettings ADD TaxCACountryISOCode nvarchar(2) NULL";

        private const string cst_AlterAddTaxPTCountryISOCode = "ALTER TABLE EBPSettings ADD TaxPTCountryISOCode nvarchar(2) NULL";

        private const string cst_AlterAddDefaultLanguageISOCode = "ALTER TABLE EBPSettings ADD DefaultLanguageISOCode nvarchar(2) NULL";

        #endregion Sql

        #region Constructor

        public _9_20_DataEBPSettingsUpdate()
        {

        }
        
        #endregion Constructor

        #region AbstractDbVerXCallBack

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {

            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnsExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                object result =  ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // A boxed int converts to its value; null or any other boxed type gives null,
                // which leaves _Exists false.
                int? count = result as int?;
                // Only an exact count of 5 skips the update; a count of 3, for example, still
                // leads Execute to run all five ALTER commands.
                if (count.HasValue && count == 5)
                    _Exists = true;
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (var command in CommandList())
                {
                    // A return value of zero is treated as failure: the remaining commands are not
                    // run and the error resource is returned.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack

        /// <summary>
        /// Builds a new list on every call, and its order is the order in which Execute adds the
        /// columns.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>
                    {
                        new ITCSQLCommande(cst_AlterAddItemCA, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),                          
                        new ITCSQLCommande(cst_AlterAddItemPT, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),                         
                        new ITCSQLCommande(cst_AlterAddTaxCACountryISOCode, CommandType.Text, ITCTypeRequete.ExecuteNonQuery), 
                        new ITCSQLCommande(cst_AlterAddTaxPTCountryISOCode, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),  
                        new ITCSQLCommande(cst_AlterAddDefaultLanguageISOCode, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),                     
                    };
        }
    }
}
