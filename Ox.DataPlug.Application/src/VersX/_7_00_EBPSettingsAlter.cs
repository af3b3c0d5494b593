/*
 * Adds seven nullable columns to the EBPSettings table, covering a start date for order-state
 * updates, document name parts and folder settings, an associated-document list, and a last
 * discount-rule import time. One probe column decides the whole step: Init checks whether
 * OrderProgressStateStartDate already exists and records the answer in _Exists. Execute then runs
 * all seven ALTER statements in order, or none of them when the flag is set. CommandList supplies
 * the commands in the same order as the constants are declared.
 */
using System.Collections.Generic;
using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Ajout du paramètre date (OrderProgressStateStartDate) de départ de maj des commandes via EBP
    /// </summary>
    public class _7_00_EBPSettingsAlter : AbstractDbVerXCallBack
    {
        // COLUMN
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPSettings' and Column_Name='OrderProgressStateStartDate'";

        /// <summary>
        /// Gates the whole batch of ALTERs rather than any single column; it stays false when Init
        /// was not run.
        /// </summary>
        private bool _Exists;

        // COMMAND TEXT
        const string cst_AlterAddOrderProgressStateStartDate = "ALTER TABLE EBPSettings ADD OrderProgressStateStartDate Datetime NULL";
        /// <summary>
        /// Every added column is declared NULL, so existing rows receive NULL and each ALTER can
        /// run on a table that already holds data.
        /// </summary>
        const string cst_AlterAddPDFDocumentsFolder = "ALTER TABLE EBPSettings ADD PDFDocumentsFolder Datetime NULL";
        const string cst_AlterAddPDFDocumentNamePrefix = "ALTER TABLE EBPSettings ADD PDFDocumentNamePrefix nvarchar(50) NULL";
        const string cst_AlterAddPDFDocumentNameSeparator = "ALTER TABLE EBPSettings ADD PDFDocumentNameSeparator nvarchar(3) NULL";
        const string cst_AlterAddPDFDocumentNameSuffix = "ALTER TABLE EBPSettings ADD PDFDocumentNameSuffix nvarchar(50) NULL";
        const string cst_AlterAddListOfAssociatedDoc = "ALTER TABLE EBPSettings ADD ListOfAssociatedDoc nvarchar(255) NULL";
        const string cst_AlterAddLastImportDiscountRules = "ALTER TABLE EBPSettings ADD LastImportDiscountRules Datetime NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // A null or non-int scalar leaves _Exists false, which lets the ALTER batch run.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is int nb)
                {
                    if (nb == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Exécute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                // Commands run in list order, beginning with the probed
                // OrderProgressStateStartDate column.
                foreach (var cmd in CommandList())
                {
                    // The loop returns at the first command whose driver result is 0 and does not
                    // run the remaining ALTERs. Columns added before that point stay in place.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Builds a new list of command objects on each call; its order sets the execution order in
        /// Execute.
        /// </summary>
        List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddOrderProgressStateStartDate, CommandType.Text, ITCTypeRequete.ReaderText),
                new ITCSQLCommande(cst_AlterAddPDFDocumentsFolder, CommandType.Text, ITCTypeRequete.ReaderText),
                new ITCSQLCommande(cst_AlterAddPDFDocumentNamePrefix, CommandType.Text, ITCTypeRequete.ReaderText),
                new ITCSQLCommande(cst_AlterAddPDFDocumentNameSeparator, CommandType.Text, ITCTypeRequete.ReaderText),
                new ITCSQLCommande(cst_AlterAddPDFDocumentNameSuffix, CommandType.Text, ITCTypeRequete.ReaderText),
                new ITCSQLCommande(cst_AlterAddListOfAssociatedDoc, CommandType.Text, ITCTypeRequete.ReaderText),
                new ITCSQLCommande(cst_AlterAddLastImportDiscountRules, CommandType.Text, ITCTypeRequete.ReaderText)
            };
        }
    }
}
