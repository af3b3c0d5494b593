/*
 * Exports the account's users whose ExternalID is -1 to a CSV file, then sets ExternalID to 1 for
 * each user written so the next run skips them. The select uses the user mapping file's query
 * filtered by account and flag. The result list holds either one OK message with the row count or
 * one error carrying the exception message.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using System.Data;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;
using Ox.WinApplicationServices;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.ExcelConnector.Helpers
{
    internal static class ExportUserHelper
    {
        #region Private static member
        /// <summary>
        /// Number of users written by the last Export; it is reset to zero at the start of each
        /// call.
        /// </summary>
        private static int _userExported;
        #endregion

        private static string FormatResult()
        {
            return _userExported != 0 ? STRUtils.Format(Resources.SR.UsersExported, _userExported) : Resources.SR.NoOrdersExported;
        }

        #region Internal Helpers static members

        internal static IList<IResult> Export(string fileName, IOxBackgroundWorker BackgroundWorker)
        {
            IList<IResult> results = new List<IResult>();

            _userExported = 0;

            try
            {
                var schema = SerializationUtils.LoadObjectXML<Ox.SqlMapping.MappingDefinition>(InnerServicesHelper.SageFacturaPlusSettings.UserSchemaFile);

                var predicateA = new ITCAndJunction();
                predicateA.Add(new ITCEqualExpressionBuilder("Users", "AccountsId", InnerServicesHelper.Identity.AccountId));
                // Reused by the update below, with the ValnetiaID of each user written (the
                // mapping's UserId), so a user flagged -1 after the select waits for the next export.
                predicateA.Add(new ITCEqualExpressionBuilder("Users", "ExternalID", -1));

                using (var sqlc = new ITCSQLCommande(schema.Query, CommandType.Text, ITCTypeRequete.tr_Select))
                {
                    sqlc.Predicate = predicateA;

                    using (var dr = IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteReader(Sys.OxServices.Data.DataHelper.NewITCManagerDriver(null), sqlc))
                    {
                        var dt = new System.Data.DataTable();
                        dt.Load(dr);

                        // Save runs even when the select returned no rows, and an OK result with 0
                        // follows.
                        Valnetia.Framework.IO.CsvReader.Save(dt, fileName, InnerServicesHelper.SageFacturaPlusSettings.FileEncoding);

                        // One driver is shared by all the updates, while the select used its own.
                        var manager = Sys.OxServices.Data.DataHelper.NewITCManagerDriver(null);
                        foreach (DataRow row in dt.Rows)
                        {
                            // The updates run only after the file is saved, so a failure while
                            // saving leaves every user flagged -1 for the next export.
                            var sqlc2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande("UPDATE USERS SET ExternalID = 1", CommandType.Text, ITCTypeRequete.tr_Update)
                            {
                                Predicate = new ITCAndJunction(predicateA, new ITCEqualExpressionBuilder("Users", "ValnetiaID", row["UserId"]))
                            };
                            IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(manager, sqlc2);
                        }

                        _userExported = dt.Rows.Count;

                        results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK(string.Format(Resources.SR.UsersExported, dt.Rows.Count)));

                        dt.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception, from loading the mapping to an update, becomes one error result.
                // Updates that already ran stay applied, and _userExported stays 0 because it is
                // set only after the loop.
                results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewError(exception.Message));
            }

            return results;
        }
        #endregion
    }
}
