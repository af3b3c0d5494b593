/*
 * Exports quotations to a file and marks them as exported in the database only after the file is
 * written. The first Export loads quotations through the CRUD services, maps each one to a
 * DataPlugQuotationEntity and passes the array to the configured export connector, which chooses
 * the format from the file name. The second Export runs the order mapping's SQL query and saves
 * its rows as CSV, dropping any quotation that has a product line without dVariation1. Both
 * methods reset or overwrite the static DataToDisplay and QuotationsExported state while they run,
 * and FormatResult reads it afterwards. Each row the CSV export writes sets its user's ExternalID
 * to -1, the value the user export selects.
 */
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ox.ExcelConnector.Helpers
{
    public static class ExportQuotationsHelper
    {
        #region ctor
        #endregion

        #region events
        #endregion

        #region properties

        /// <summary>
        /// Overwritten with the message for the quotation being processed, so a progress display
        /// can read it between ReportProgress calls.
        /// </summary>
        private static string _dataToDisplay;
        public static string DataToDisplay
        {
            get { return _dataToDisplay; }
        }

        /// <summary>
        /// Shared by both Export methods, and each one resets it to zero at the start. The
        /// connector export sets it only after the file is written, while the CSV export increments
        /// it as quotations are kept.
        /// </summary>
        private static int _QuotationsExported;
        public static int QuotationsExported
        {
            get { return _QuotationsExported; }
            set { _QuotationsExported = value; }
        }
        #endregion

        #region styles

        /// <summary>
        /// Uses the count message when at least one quotation was exported and the no-quotation
        /// message otherwise. For example, 0 gives NoQuotationsExported, and 4 formats
        /// QuotationsExported with 4.
        /// </summary>
        public static string FormatResult()
        {
            return _QuotationsExported != 0 ? STRUtils.Format(Resources.SR.QuotationsExported, _QuotationsExported) : Resources.SR.NoQuotationsExported;
        }

        /// <summary>
        /// Exports quotations through the configured export connector to the given stream, stamping
        /// each one's export date and id once the file is written. When scheduler is true, the stream argument is
        /// ignored and the file is created fresh from fileName. Returns an empty list when no
        /// connector is configured.
        /// </summary>
        public static IList<IResult> Export(string fileName, FileStream fileStream, IOxBackgroundWorker BackgroundWorker, bool all, IITCCritere Predicates, bool excludeLineItems, IList<IResult> resultService, bool scheduler)
        {
            // With no connector the whole body is skipped: the count is not reset, the passed
            // stream is not closed and the list comes back empty.
            var oqfc = ExcelConnectorHelper.GetExportExcelConnector();
            IList<IResult> results = new List<IResult>();
            // Starts as an empty array, so it is never null. It is replaced by an array sized to
            // the selected quotations once the select returns rows.
            var tabDataPlugQuotationEntity = new DataPlugQuotationEntity[] { };
            IList<IDataOrder> list = null;
            if (oqfc != null)
            {
                _QuotationsExported = 0;

                try
                {
                    using (var qCRUDService = new QuotationCRUDService())
                    {
                        using (var qdCRUDService = new QuotationDetailCRUDService())
                        {
                            // The caller's predicate takes precedence. Without one, all set to
                            // true passes null, and all set to false keeps only quotations whose
                            // ExportDate is null, that is, those not yet exported.
                            list = qCRUDService.Select(InnerServicesHelper.Identity, Predicates ?? (all ? null : new ITCNullExpression("ExportDate")));
                            // When the select yields nothing, no file is opened or written, but
                            // the finally block still runs.
                            if (CollectionUtils.IsElementListe(list))
                            {
                                tabDataPlugQuotationEntity = new DataPlugQuotationEntity[list.Count];
                                int i = 0;
                                if (scheduler)
                                {
                                    // In scheduler mode the file is created here, or truncated
                                    // because of FileMode.Create, and replaces the stream that was
                                    // passed. If this fails, its error is returned and the finally
                                    // block closes the passed stream.
                                    var result = Sys.OxServices.Helpers.OxFileUtils.GetFileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                                    if (result.IsError)
                                    {
                                        results.Add(result);
                                        return results;
                                    }
                                    fileStream = result.Data;
                                }
                                // The format is chosen from fileName, so the extension decides it.
                                // Its Name is compared with "xml" below.
                                var exportFormat = oqfc.GetExportFormatByFileName(fileName);

                                foreach (DataOrder quotation in list)
                                {
                                    _dataToDisplay = STRUtils.Format(Resources.SR.QuotationExport, quotation.ValnetiaId.ToString(), DateUtils.DateTimeToString(quotation.OrderDate.Value));
                                    quotation.ExportDate = DateTime.Now;
                                    quotation.ExportID = quotation.ValnetiaId.ToString();

                                    using (var dpQuotation = new DataPlugQuotationEntity())
                                    {
                                        QuotationApplicationService.CopyDataOrderToQuotationEntity(quotation, dpQuotation);
                                        // Line items are loaded only when excludeLineItems is
                                        // false, and tax details only when the format is xml. The
                                        // stamps set above are already on the quotation when it is
                                        // copied.
                                        if (!excludeLineItems)
                                        {
                                            QuotationApplicationService.GetQuotationDetails(InnerServicesHelper.Identity, quotation, dpQuotation);
                                        }
                                        if (exportFormat.Name == "xml")
                                        {
                                            QuotationApplicationService.GetQuotationTaxDetails(InnerServicesHelper.Identity, quotation, dpQuotation);
                                        }

                                        tabDataPlugQuotationEntity[i++] = dpQuotation;
                                    }

                                    // Signaler l'avancée du traitement.
                                    if (BackgroundWorker != null)
                                    {
                                        // Progress is the number of quotations mapped so far,
                                        // because i was incremented when the entity was stored;
                                        // after the third quotation it reports 3.
                                        BackgroundWorker.ReportProgress(i);
                                        if (BackgroundWorker.CancellationPending)
                                        {
                                            // A cancel returns before the file is written and
                                            // before any Update, so no quotation is stamped in the
                                            // database; the finally block still closes the stream.
                                            ResultService resultCancel = new ResultService(200, Resources.SR.TaskCanceled);
                                            results.Add(resultCancel);
                                            return results;
                                        }
                                    }

                                };

                                // All quotations are written in one call after the loop, and the
                                // count is set only if that call succeeds.
                                var result2 = oqfc.ExportToFile<DataPlugQuotationEntity>(tabDataPlugQuotationEntity, fileStream, exportFormat);
                                if (!result2.IsError)
                                {
                                    _QuotationsExported = tabDataPlugQuotationEntity.Length;
                                }
                                else
                                {
                                    results.Add(result2);
                                    return results;
                                }
                                // Each quotation is marked as exported in the database once the
                                // file holding it is written, so a failure or cancel before leaves
                                // it for the next export.
                                foreach (DataOrder quotation in list)
                                {
                                    // Updates stop at the first failure and return its error.
                                    // Quotations earlier in the list keep their saved stamp.
                                    var resultUpdate = qCRUDService.Update(quotation);
                                    if (resultUpdate.IsError)
                                    {
                                        results.Add(resultUpdate);
                                        return results;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from the services or the connector becomes one error result
                    // returned to the caller instead of propagating.
                    results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewError(Sys.ModelException.OxErrorHelper.GetMessageException(exception, true)));
                    return results;
                }
                finally
                {
                    // Runs whenever a connector was found, so the stream, whether passed in or
                    // created in scheduler mode, is closed on every exit, including cancel and
                    // error.
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    if (scheduler)
                    {
                        // Because the early returns hand back this same list object, this message
                        // is appended on those paths as well.
                        results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK(FormatResult()));
                    }
                    // Disposes the selected quotations once the file and updates are done.
                    CollectionUtils.DisposeAll(list);

                    // The quotation views are refreshed only when OpenScriptByTargetIsActive holds
                    // for quotations and the current account.
                    if (Valnetia.Framework.Script.Helper.ScriptHelper.OpenScriptByTargetIsActive(Valnetia.Framework.Script.ScriptTarget.Quotations, InnerServicesHelper.Identity.AccountId))
                    {
                        ViewEventsServiceHelper.RefreshQuotation();
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Builds a CSV from the order mapping's query, where each row is a quotation line. A
        /// quotation with a product line lacking dVariation1 is dropped with a warning, and the
        /// rest are saved to fileName and stamped. Unlike the overload above it has no try/catch,
        /// so exceptions reach the caller.
        /// </summary>
        public static IList<IResult> Export(string fileName, IOxBackgroundWorker BackgroundWorker, bool all, IITCCritere Predicates)
        {
            IList<IResult> results = new List<IResult>();
            _QuotationsExported = 0;
            // The account and quotation filters are always added. For example, with no predicate
            // and all set to false, the condition becomes (ExportDate IS NULL) AND (AccountsId AND
            // DocType); with all set to true, condition2 is used alone.
            var condition = Predicates ?? (all ? null : new ITCNullExpressionBuilder("Orders", "ExportDate"));
            // The order mapping's query reads sales orders too: only the account's quotations are taken.
            var condition2 = new ITCAndJunction(new ITCEqualExpressionBuilder("Orders", "AccountsId", InnerServicesHelper.Identity.AccountId), new ITCEqualExpressionBuilder("Orders", "DocType", (int)Ox.InternalConstants.Enum.DocType.Quotation));
            if (condition == null)
            {
                condition = condition2;
            }
            else
            {
                condition = new ITCAndJunction(condition, condition2);
            }
            // The query text comes from the XML mapping file named in the settings. The ORDER BY
            // sorts lines by product and variations, not by quotation.
            var sqlc = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(IxdeNia.Sys.Utils.SerializationUtils.LoadObjectXML<Ox.SqlMapping.MappingDefinition>(InnerServicesHelper.SageFacturaPlusSettings.OrderSchemaFile).Query, System.Data.CommandType.Text, ITCTypeRequete.tr_Select)
            {
                Predicate = condition,
                OrderBy = "dProduct, dVariation1, dVariation2",
            };
            using (var dr = IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteReader(Sys.OxServices.Data.DataHelper.NewITCManagerDriver(null), sqlc))
            {
                var dt = new System.Data.DataTable();
                int totalQuotation = 0;

                // Rows loaded from a reader are in the Unchanged state, so the Delete calls below
                // only mark them as Deleted and the foreach over Rows can keep going.
                dt.Load(dr);
                if (dt.Rows.Count == 0)
                {
                    results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK(Resources.SR.NoQuotationsExported));
                }
                else
                {
                    // Counts the distinct ValnetiaId values, which is the number of quotations
                    // read before any is rejected; for example, lines with ids 5, 5 and 8 give 2.
                    totalQuotation = dt.DefaultView.ToTable(true, "ValnetiaId").Rows.Count;
                    int currentQuoteId = 0; //Mémorisation de l'id du devis en cours
                    int nbProcess = 0;
                    //Suppression des devis qui ont un produits sans identifiant de variation

                    foreach (var dro in dt.Rows)
                    {
                        // Rows already marked Deleted belong to a rejected quotation and are
                        // skipped, because reading their values would throw
                        // DeletedRowInaccessibleException.
                        if (((System.Data.DataRow)dro).RowState != System.Data.DataRowState.Deleted)
                        {
                            _dataToDisplay = STRUtils.Format(Resources.SR.QuotationExport, ((System.Data.DataRow)dro)["ValnetiaId"], DateUtils.StringToDateTime(((System.Data.DataRow)dro)["dateTime"].ToString()).ToShortDateString());

                            //Vérification si la variation du produit 1 est renseigné
                            if (((System.Data.DataRow)dro)[0] != System.DBNull.Value && ((System.Data.DataRow)dro)["dVariation1"] == System.DBNull.Value)
                            {
                                // A line with a value in column 0 but no dVariation1 rejects its
                                // whole quotation. It adds one warning naming dProduct, then marks
                                // every current row with that ValnetiaId as Deleted, including
                                // this row.
                                results.Add(Sys.OxServices.Helpers.ResultServiceHelper.FormatNewWarning(string.Format(Resources.SR.ProductOptionIsMissing, ((System.Data.DataRow)dro)["dProduct"])));
                                foreach (var quotationRow in dt.Select(string.Format("ValnetiaId = {0}", ((System.Data.DataRow)dro)["ValnetiaId"])))
                                {
                                    quotationRow.Delete();
                                }
                            }
                            else
                            {
                                //Incrémentation du nombre de devis traités
                                if (currentQuoteId != (int)((System.Data.DataRow)dro)["ValnetiaId"])
                                {
                                    _QuotationsExported++;
                                }
                            }

                            // Checked again because the row may have just been deleted, and &&
                            // keeps the deleted row's ValnetiaId from being read. nbProcess grows
                            // on each change of ValnetiaId (for example, ids 5, 5 and 8 give 2)
                            // and is reported as progress.
                            if (((System.Data.DataRow)dro).RowState != System.Data.DataRowState.Deleted && currentQuoteId != (int)((System.Data.DataRow)dro)["ValnetiaId"])
                            {
                                currentQuoteId = (int)((System.Data.DataRow)dro)["ValnetiaId"];
                                nbProcess++;
                            }
                            //Signaler l'avancée du traitement.
                            if (BackgroundWorker != null)
                            {
                                BackgroundWorker.ReportProgress(nbProcess);
                                if (BackgroundWorker.CancellationPending)
                                {
                                    // A cancel returns before the CSV is saved and before any
                                    // update, so no row is written or stamped.
                                    results.Add(new ResultService(200, Resources.SR.TaskCanceled));
                                    return results;
                                }
                            }
                        }
                    }
                    //Suppression de la colonne Id,OrderLine & Client pour ne pas qu'elles soient écrites dans le fichier
                    dt.Columns.RemoveAt(0);
                    // Each call shifts the remaining columns left, so the three calls together
                    // drop the first three columns. The column 0 check above therefore has to run
                    // before this.
                    dt.Columns.RemoveAt(0);
                    dt.Columns.RemoveAt(0);
                    // AcceptChanges removes the rows marked Deleted, so the count, the saved file
                    // and the update loop see only kept quotations. Without it, the loop below
                    // would read deleted rows and throw.
                    dt.AcceptChanges();
                    // Nothing is saved when every quotation was rejected, and with no rows left
                    // the update loop does nothing either.
                    if (dt.Rows.Count > 0)
                    {
                        Valnetia.Framework.IO.CsvReader.Save(dt, fileName, InnerServicesHelper.SageFacturaPlusSettings.FileEncoding);
                    }
                    // Only the rows the file holds, once it is written, stamp their quotation, so a
                    // cancel or a quotation rejected on a later line leaves it for the next export.
                    // These updates run per row, so a quotation with several lines is updated
                    // several times.
                    foreach (System.Data.DataRow dro in dt.Rows)
                    {
                        // The export date comes from the database server through getdate(), not
                        // from the local clock.
                        var sqlc2 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande("UPDATE ORDERS SET ExportDate = getdate()", System.Data.CommandType.Text, ITCTypeRequete.tr_Update)
                        {
                            Predicate = new ITCEqualExpressionBuilder("Orders", "ValnetiaID", dro["ValnetiaId"])
                        };
                        IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(Sys.OxServices.Data.DataHelper.NewITCManagerDriver(null), sqlc2);
                        // Sets the line's user to ExternalID -1, which is the value
                        // ExportUserHelper selects, so the next user export includes that user.
                        var sqlc3 = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande("UPDATE USERS SET EXTERNALID = -1 ", System.Data.CommandType.Text, ITCTypeRequete.tr_Update)
                        {
                            Predicate = new ITCEqualExpressionBuilder("Users", "ValnetiaID", dro["UserId"])
                        };
                        IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(Sys.OxServices.Data.DataHelper.NewITCManagerDriver(null), sqlc3);
                    }
                    // The two counts are equal when no quotation was rejected. For example, 3 read
                    // with 1 rejected gives 2 against 3, so the count is reported as a warning
                    // followed by the file-check warning.
                    if (_QuotationsExported == totalQuotation)
                    {
                        results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK(string.Format(Resources.SR.QuotationsExported, totalQuotation)));
                    }
                    else
                    {
                        results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewWarning(string.Format(Resources.SR.QuotationsExported, _QuotationsExported)));
                        results.Add(Sys.OxServices.Helpers.ResultServiceHelper.NewWarning(Resources.SR.ExportFileCheck));

                    }
                }
                dt.Dispose();
            }
            return results;

        }
        #endregion
    }
}
