using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Addon for using Sage for French network version X.
    /// Updates SageFRSettings table to add column OrderProgressStateStartDate, the PDF document columns, ItemsCA and TaxCACountryISOCode.
    /// </summary>
    internal sealed class _6_60_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constants
        /// <summary>
        /// Looks for all seven columns this step adds. A count of seven means all are already there.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name in ('OrderProgressStateStartDate','SagePDFDocumentsFolder','SagePDFDocumentNamePrefix','SagePDFDocumentNameSeparator','SagePDFDocumentNameSuffix','ItemsCA','TaxCACountryISOCode')";
        #endregion

        #region Private variables
        /// <summary>
        /// Set only by Init and read by Execute, so Init must run first on the same instance. It
        /// stays false unless the check query returns exactly 7.
        /// </summary>
        private bool _Exists;
        #endregion

        #region Constants
        /// <summary>
        /// The seven ALTER statements run in this order. A failure stops the chain, and the columns
        /// added before it stay in place. Each statement is skipped when its column already exists.
        /// </summary>
        private const string cst_AlterAddOrderProgressStateStartDate = "ALTER TABLE SageFRSettings ADD OrderProgressStateStartDate [dateTime] NULL";
        /// <summary>
        /// All added columns are NULL-able, so existing SageFRSettings rows need no default value.
        /// </summary>
        private const string cst_AlterAddSagePDFDocumentsFolder = "ALTER TABLE SageFRSettings ADD SagePDFDocumentsFolder [nvarchar](255) NULL";
        private const string cst_AlterAddSagePDFDocumentNamePrefix = "ALTER TABLE SageFRSettings ADD SagePDFDocumentNamePrefix [nvarchar](30) NULL";
        private const string cst_AlterAddSagePDFDocumentNameSeparator = "ALTER TABLE SageFRSettings ADD SagePDFDocumentNameSeparator [nvarchar](5) NULL";
        private const string cst_AlterAddSagePDFDocumentNameSuffix = "ALTER TABLE SageFRSettings ADD SagePDFDocumentNameSuffix [nvarchar](30) NULL";
        private const string cst_AlterAddItemsCA = "ALTER TABLE SageFRSettings ADD ItemsCA [bit] NULL";
        private const string cst_AlterAddTaxCACountryISOCode = "ALTER TABLE SageFRSettings ADD TaxCACountryISOCode [nvarchar](2) NULL";

        #endregion

        #region Constructor

        /// <summary>
        /// Basic constructors
        /// </summary>
        public _6_60_DataSageFRSettingsUpdate(){}
        #endregion

        #region AbstractDbVerXCallBack Members

        /// <summary>
        /// Detects if column exists
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Counts matching rows in information_schema.columns by table and column name only,
            // with no schema filter.
            using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.BatchCommand))
            {
                // Exécution
                int? i_Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmnd) as int?;
                // If the scalar is null or not a boxed int, the "as int?" cast gives no value and
                // the column is treated as missing.
                if (i_Result.HasValue == true)
                {
                    // Only a count of exactly 7 sets the flag. Any other count
                    // leaves it false, and Execute then runs the ALTERs.
                    if (i_Result == 7)
                        _Exists = true;
                }
            }
            // Always reports success; the outcome of the check is carried only in _Exists.
            return ResultServiceHelper.NewResultOK();    
        }

        /// <summary>
        /// Adds column if needed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // When all seven columns already exist, none of the ALTERs run.
            if (_Exists == false)
            {
                using (ITCSQLCommande cmnd = new ITCSQLCommande(cst_AlterAddOrderProgressStateStartDate, CommandType.Text, ITCTypeRequete.BatchCommand))
                {   // Exécution
                    // A column already there, or any nonzero value returned by ExecuteNonQuery,
                    // negative included, counts as success and lets the next ALTER run. A return
                    // of 0 ends the chain.
                    if (ColumnExists(args, "SageFRSettings", "OrderProgressStateStartDate") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd) != 0)
                    {
                        using (ITCSQLCommande cmnd2 = new ITCSQLCommande(cst_AlterAddSagePDFDocumentsFolder, CommandType.Text, ITCTypeRequete.BatchCommand))
                        {
                            if (ColumnExists(args, "SageFRSettings", "SagePDFDocumentsFolder") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd2) != 0)
                            {
                                using (ITCSQLCommande cmnd3 = new ITCSQLCommande(cst_AlterAddSagePDFDocumentNamePrefix, CommandType.Text, ITCTypeRequete.BatchCommand))
                                {
                                    if (ColumnExists(args, "SageFRSettings", "SagePDFDocumentNamePrefix") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd3) != 0)
                                    {
                                        using (ITCSQLCommande cmnd4 = new ITCSQLCommande(cst_AlterAddSagePDFDocumentNameSeparator, CommandType.Text, ITCTypeRequete.BatchCommand))
                                        {
                                            if (ColumnExists(args, "SageFRSettings", "SagePDFDocumentNameSeparator") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd4) != 0)
                                            {
                                                using (ITCSQLCommande cmnd5 = new ITCSQLCommande(cst_AlterAddSagePDFDocumentNameSuffix, CommandType.Text, ITCTypeRequete.BatchCommand))
                                                {
                                                    if (ColumnExists(args, "SageFRSettings", "SagePDFDocumentNameSuffix") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd5) != 0)
                                                    {
                                                        using (ITCSQLCommande cmnd6 = new ITCSQLCommande(cst_AlterAddItemsCA, CommandType.Text, ITCTypeRequete.BatchCommand))
                                                        {
                                                            if (ColumnExists(args, "SageFRSettings", "ItemsCA") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd6) != 0)
                                                            {
                                                                using (ITCSQLCommande cmnd7 = new ITCSQLCommande(cst_AlterAddTaxCACountryISOCode, CommandType.Text, ITCTypeRequete.BatchCommand))
                                                                {
                                                                    if (ColumnExists(args, "SageFRSettings", "TaxCACountryISOCode") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmnd7) != 0)
                                                                    {
                                                                        // Success is reported only when all seven statements
                                                                        // have returned a nonzero value.
                                                                        return ResultServiceHelper.NewResultOK();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }    
                                        }
                                    }    
                                }
                            }    
                        }
                    }
                }

                // Reached when any ALTER in the chain returns 0. Columns added by earlier
                // statements are not removed.
                return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }

            // The columns were already detected, so nothing is changed.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}
