/*
 * Adds a Languages column to CielSettings and fills in language data for one fixed AppId's
 * products, then copies each account's product import schema file to a language-named copy. Init
 * checks information_schema for the column and keeps the result in _Exists. Execute does all its
 * work only when the column was missing, so the step runs once per database. Inside Execute the
 * ALTER runs first and is the only statement whose result is checked; the later updates and file
 * copies go ahead regardless of their outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices;
using System.IO;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.CommonApplicationServices.Classes;
using Ox.WinCRUDServices.Helpers;

namespace Ox.DataPlug.Application.VersX
    {
    public class _7_30_CielMultiLang : AbstractDbVerXCallBack
        {
        /// <summary>
        /// Count is 1 when the column exists and 0 when it does not.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='Languages'";
        /// <summary>
        /// Sets 'fr' only on rows whose Language is still NULL, so existing values are kept, and
        /// only for the fixed AppId.
        /// </summary>
        private const string cst_UpdateProducts = "update Products set Language = 'fr' where Language is NULL and AppId = '9C12CBA26EC441D9A600E63EAFF16D3B'";
        /// <summary>
        /// Applies the same rule to the extension rows, selecting them through the Products rows of
        /// that AppId.
        /// </summary>
        private const string cst_UpdateProductsExt = "update ProductsExt set Language = 'fr' where Language is NULL AND ProductID in (Select ID from Products where AppId = '9C12CBA26EC441D9A600E63EAFF16D3B')";
        /// <summary>
        /// Rewrites each Name of that AppId's extension rows as itself cast to nvarchar(255) plus a
        /// trailing space, so every one of those rows is updated.
        /// </summary>
        private const string cst_FakeUpdate = "update ProductsExt set Name = cast(Name as nvarchar(255)) +  ' ' where ProductID in (Select ID from Products where AppId = '9C12CBA26EC441D9A600E63EAFF16D3B')";
        private const string cst_AddLangField = "ALTER TABLE CielSettings ADD Languages nvarchar(255) NULL";
        private const string cst_AccountId = "SELECT [ID] FROM [Accounts];";
        private bool _Exists;


        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            using (var to_Command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                {
                var to_Rows = ITCManagerDriver.ExecuteScalar (args.ManagerDriver, to_Command) as Nullable<int>;
                // GetValueOrDefault(0) maps a null or non-int scalar to 0, so only an exact 1
                // counts as present.
                _Exists = to_Rows.GetValueOrDefault (0) == 1;
                }
            return ResultServiceHelper.NewResultOK ();
            }

        public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
            {
            if (!_Exists)
                {
                ITCSQLCommande to_Command = new ITCSQLCommande(cst_AddLangField, System.Data.CommandType.Text, ITCTypeRequete.Execute);
                // If this ALTER reports zero, Execute returns ErrorUpdatingDatabase before any
                // data or file is touched.
                if (ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command) == 0)
                    return ResultServiceHelper.NewError (DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);

                to_Command = new ITCSQLCommande (cst_UpdateProducts, System.Data.CommandType.Text, ITCTypeRequete.Execute);
                ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command);

                to_Command = new ITCSQLCommande (cst_UpdateProductsExt, System.Data.CommandType.Text, ITCTypeRequete.Execute);
                ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command);

                to_Command = new ITCSQLCommande (cst_FakeUpdate, System.Data.CommandType.Text, ITCTypeRequete.Execute);
                ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_Command);

                // Reads every account ID; column 0 is cast to int, so it must come back as an int.
                to_Command = new ITCSQLCommande (cst_AccountId, System.Data.CommandType.Text, ITCTypeRequete.ExecuteReader);
                var to_Reader = ITCManagerDriver.ExecuteReader (args.ManagerDriver, to_Command);
                while (to_Reader.Read ())
                    {
                    // The source path is built with a null language and the copy target with
                    // the language name "Empty". File.Copy throws if the target file already exists.
                    string ls_File = Misc.CielProductImportSchemaFileName ((int)to_Reader[0], null);
                    // Accounts without a schema file are skipped.
                    if (File.Exists (ls_File))
                        File.Copy (ls_File, Misc.CielProductImportSchemaFileName ((int)to_Reader[0], "Empty"));
                    }
                // Closes and disposes the reader once all account rows have been read.
                to_Reader.Close (); to_Reader.Dispose ();
                }
            return ResultServiceHelper.NewResultOK ();
            }
        }
    }
