/*
 * Drops and re-adds the PDFDocumentsFolder column of EBPSettings as nvarchar(255) NULL, discarding
 * whatever the column held. Init sets _Exists when information_schema lists the column. Execute
 * runs the two statements from CommandList only in that case, so a database without the column is
 * left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices;

namespace Ox.DataPlug.Application.VersX
    {
    public class _7_30_EBPSettingsCorrection : AbstractDbVerXCallBack
        {
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPSettings' and Column_Name='PDFDocumentsFolder'";
        private bool _Exists;
        private const string cst_AlterDropPDFDocumentsFolder = "ALTER TABLE EBPSettings DROP COLUMN PDFDocumentsFolder";
        private const string cst_AlterAddPDFDocumentsFolder = "ALTER TABLE EBPSettings ADD PDFDocumentsFolder nvarchar(255) NULL";

        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            using (var to_Command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                {
                var to_Rows = ITCManagerDriver.ExecuteScalar (args.ManagerDriver, to_Command) as Nullable<int>;
                // Only an int result of 1 sets the flag; null leaves it false, and Execute then
                // does nothing.
                if (to_Rows != null && to_Rows == 1)
                    _Exists = true;
                }
            return ResultServiceHelper.NewResultOK ();
            }

        public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
            {
            if (_Exists)
                {
                // Commands run in list order. The drop must come before the add, because a column
                // with the same name cannot be added while it still exists.
                foreach (var lo_Command in CommandList ())
                    {
                    // The first command that returns zero stops the loop with
                    // ErrorUpdatingDatabase. If that command is the add, the column has already
                    // been dropped.
                    if (ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, lo_Command) == 0)
                        return ResultServiceHelper.NewError (DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            return ResultServiceHelper.NewResultOK ();
            }

        /// <summary>
        /// Builds new command objects on each call, and the list order is the order in which they
        /// run.
        /// </summary>
        private List<ITCSQLCommande> CommandList ()
            {
            return new List<ITCSQLCommande> 
                {
                new ITCSQLCommande(cst_AlterDropPDFDocumentsFolder, System.Data.CommandType.Text, ITCTypeRequete.Execute),
                new ITCSQLCommande(cst_AlterAddPDFDocumentsFolder, System.Data.CommandType.Text, ITCTypeRequete.Execute)
                };
            }
        }
    }
