/*
 * Pushes local products and discount rules to the remote shop as files, in blocks. For products,
 * one block of rows with a null Uploaded date is selected and copied into plug entities. Those
 * entities are exported through the Excel connector to a file named from the account and a new
 * process id, and their ids are then handed to UploadFile. For discount rules, blocks of rows that
 * are not yet uploaded or are inactive are read repeatedly. Each rule's product and user ids are
 * mapped to remote ValnetiaIds through GetPoductID and GetUserID, and each rule becomes a CSV
 * line. GenerateAndUploadFile then gzips and sends those lines, marks or deletes the local rows
 * and records a pending task. Both upload methods share progressCount, _dataToDisplay and the
 * counters, stop on cancellation, and in their finally blocks flush whatever ids were gathered.
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using OxConnectorEntity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        /// <summary>
        /// Copies the sales rep fields onto the entity. The entity's OxId takes the local row's
        /// ValnetiaId, not its Id.
        /// </summary>
        private void createSalesRepEntity(IDataSalesRep dataSalesRep, Ox.CommonApplicationServices.Contracts.ISalesRepEntity salesRepEntity)
        {
            salesRepEntity.OxId = dataSalesRep.ValnetiaId;
            salesRepEntity.Code = dataSalesRep.Code;
            salesRepEntity.Email = dataSalesRep.Email;
            salesRepEntity.FirstName = dataSalesRep.FirstName;
            salesRepEntity.LastName = dataSalesRep.LastName;
        }

        /// <summary>
        /// Passes idToUpdate and processID to InnerProductHelper.UpdateProduct and returns Ok(0),
        /// so a caller's IsError check on this result only sees success unless UpdateProduct
        /// throws.
        /// </summary>
        private IDataResult<int> UploadFile(string file, string idToUpdate, string idToDelete, string processID)
        {
            InnerProductHelper.UpdateProduct(idToUpdate, processID);
            
            return ResultServiceHelper.NewDataResultOk(0);
        }

        private void Deleteproduct(string sID)
        {
        }
        
        /// <summary>
        /// Handles a single block, since the select is tested with an if and not a loop. The inner
        /// try/finally passes the collected ids on and reports -1 to the worker. The outer
        /// try/finally refreshes the views when no worker is given. Every early return (file error,
        /// cancel, export error, upload error) still runs both finally blocks.
        /// </summary>
        public void UploadProductFile(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService)
        {
            try
            {
                // Stays Guid.Empty when no rows are found, so the finally's UploadFile call then
                // receives the empty Guid's text as its process id.
                Guid processID = Guid.Empty;
                // A FileStream despite its name; the finally reads its Name, and a null stream
                // means no file was opened.
                FileStream memoryStream = null;
                IOxExportFormatConnector exportExcelConnector = ExcelConnectorHelper.GetExportExcelConnector();
                // The counter is reset on each call, so it counts only this run.
                _uploadedProductsCount = 0;
                string sIDToUpdate = null;
                string sIDToDelete = null;
                IList<IDataProduct> products = null;
                DataPlugProductEntity[] arrayPlugProductEntity = null;
                IList<DataPlugProductEntity> listPlugProductEntity = new List<DataPlugProductEntity>();
                // Captured once, so the "n/total" progress text keeps the total read at the start
                // even if rows change meanwhile.
                int totalCount = ProductsCount;
                try
                {
                    using (ProductApplicationService productApplicationService = new ProductApplicationService())
                    using (ProductCRUDService productCRUDService = new ProductCRUDService())
                    {
                        // The per-file row count from DataApplicationHelper, passed to the select
                        // as its last argument.
                        int blockProduct = DataApplicationHelper.ProductItemPerFile();
                        // Matches rows whose Uploaded column is null, that is, rows not yet marked
                        // as sent.
                        using (ITCNullExpression expressionNull = new ITCNullExpression("Uploaded"))
                        {
                            int lastCount = 0;
                            products = productCRUDService.Select(OxSecurityPrincipal.Principal.Identity, expressionNull, null, blockProduct);
                            // With no rows, nothing is exported; the finally still calls
                            // UploadFile, with null ids.
                            if (CollectionUtils.IsElementListe(products))
                            {
                                if (lastCount == cst_WebBlockLength)
                                {
                                    UploadFile(sIDToDelete, sIDToUpdate, processID.ToString(), processID.ToString());
                                    sIDToUpdate = null;
                                    sIDToDelete = null;
                                    lastCount = 0;
                                }
                                lastCount++;
                                // A new process id per file; it names the CSV file and is passed
                                // to UploadFile for marking.
                                processID = Guid.NewGuid();
                                // The path combines the account id and the process id;
                                // FileMode.Create replaces any file already at that path.
                                IDataResult<FileStream> dataFile = OxFileUtils.GetFileStream(WinCRUDServices.Helpers.Misc.ProductDataCSVFileName(OxSecurityPrincipal.Principal.Identity
                                                                            .AccountId, processID.ToString()),
                                                                            FileMode.Create,
                                                                            FileAccess.ReadWrite);
                                // On failure, the error result is reported and the method returns;
                                // the finally then runs with the ids still null.
                                if (dataFile.IsError)
                                {
                                    out_ResultService.Add(dataFile);
                                    return;
                                }
                                memoryStream = dataFile.Data;
                                foreach (DataProduct dataProduct in products)
                                {
                                    // Shows the SKU of the row being exported.
                                    _dataToDisplay = STRUtils.Format(SR.ProductExport, dataProduct.ItemSKU);
                                    using (DataPlugProductEntity plugProductEntity = new DataPlugProductEntity())
                                    {
                                        // Fills the plug entity from the product row for the
                                        // current identity, before it is added to the export list.
                                        productApplicationService.CopyDataProductToProductEntity(OxSecurityPrincipal.Principal.Identity, dataProduct, plugProductEntity);
                                        listPlugProductEntity.Add(plugProductEntity);
                                    }
                                    if (backgroundWorker != null)
                                    {
                                        Thread.Sleep(1);
                                        // progressCount is a shared field raised once per row; the
                                        // row's type goes along as the user state.
                                        backgroundWorker.ReportProgress(progressCount++, dataProduct.GetType());
                                        // Ids are only joined after the export, so a cancel here
                                        // leaves sIDToUpdate null, and the finally then marks
                                        // nothing from this block.
                                        if (backgroundWorker.CancellationPending)
                                        {
                                            ResultService resultService = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                            out_ResultService.Add(resultService);
                                            return;
                                        }
                                    }
                                    else if (InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                        InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(STRUtils.Format("{0}/{1}", progressCount++, totalCount));
                                }
                                int i;
                                // The export format is picked from the name of the file just
                                // opened.
                                IExportFormatType exportFormatType = exportExcelConnector.GetExportFormatByFileName(dataFile.Data.Name);
                                i = 0;
                                // The list is copied into an array of the same size; i ends equal
                                // to the entity count, and that count becomes
                                // _productsToUploadCount when the export succeeds.
                                arrayPlugProductEntity = new DataPlugProductEntity[listPlugProductEntity.Count];
                                foreach (DataPlugProductEntity plugProductEntity in listPlugProductEntity)
                                    arrayPlugProductEntity[i++] = plugProductEntity;
                                // Writes every entity into the open stream in the chosen format;
                                // an error result is reported and ends the method.
                                IResult resultService1 = exportExcelConnector.ExportToFile(arrayPlugProductEntity, memoryStream, exportFormatType);
                                if (!resultService1.IsError)
                                {
                                    _productsToUploadCount = i;
                                }
                                else
                                {
                                    out_ResultService.Add(resultService1);
                                    return;
                                }
                                // Joins the ids with commas; the length check keeps a comma out of
                                // the front. For rows 4, 7 and 9 the string becomes "4,7,9".
                                foreach (DataProduct dataProduct in products)
                                {
                                    if (sIDToUpdate != null && sIDToUpdate.Length > 0) sIDToUpdate += ",";
                                    sIDToUpdate += dataProduct.Id.ToString();
                                }
                                // UploadFile marks the joined ids under this file's process id;
                                // its error result, if any, is reported and ends the method.
                                IDataResult<int> uploadResult = UploadFile(memoryStream.Name, sIDToUpdate, sIDToDelete, processID.ToString());
                                if (uploadResult.IsError)
                                {
                                    out_ResultService.Add(uploadResult);
                                    return;
                                }
                                ClassUtils.FreeAndNull(ref products);
                                ClassUtils.FreeAndNull(ref arrayPlugProductEntity);
                                ClassUtils.FreeAndNull(ref exportExcelConnector);
                            }
                        }
                    }
                }
                finally
                {
                    // Always runs, even after an error or a cancel. It marks rows using whatever
                    // ids were collected.
                    UploadFile(memoryStream != null ? memoryStream.Name : null, sIDToUpdate, sIDToDelete, processID.ToString());
                    // After the block is done or abandoned, the worker gets -1 as its progress
                    // value, apart from the per-row counts.
                    if (backgroundWorker != null)
                        backgroundWorker.ReportProgress(-1);
                    ClassUtils.FreeAndNull(ref products);
                    ClassUtils.FreeAndNull(ref arrayPlugProductEntity);
                    ClassUtils.FreeAndNull(ref exportExcelConnector);
                }
            }
            finally
            {
                // The view refresh runs only without a background worker, matching the progress
                // branch that also uses the view service in that case.
                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshAll(null);
            }
        }

        /// <summary>
        /// Maps a local product id to the shop's ValnetiaId, checking _DicProductID before querying
        /// the database. Null passes through unchanged. -1 means the product was not found or the
        /// select failed, and callers skip the rule.
        /// </summary>
        public int? GetPoductID(int? productID)
        {
            if (productID.HasValue)
            {
                // A cached value is returned without touching the database.
                if (_DicProductID.ContainsKey(productID.Value))
                    return _DicProductID[productID.Value];
                // A blank product carrying only the Id serves as the key for the select; the
                // ValnetiaId found replaces the local id.
                using (DataProduct dataProduct = (DataProduct)_ProductCRUDService.NewDataProduct(OxSecurityPrincipal.Principal.Identity))
                {
                    dataProduct.Id = productID.Value;
                    IDataResult<IDataProduct> result = _ProductCRUDService.Select(dataProduct);
                    if (result.IsError || result.Data == null)
                        return -1;
                    productID = result.Data.ValnetiaId;
                }
            }
            return productID;
        }

        /// <summary>
        /// Maps a local user id to its ValnetiaId, following the same steps as GetPoductID: null
        /// passes through unchanged, _DicUserID is checked first, and the database is queried
        /// otherwise. An error or a missing row gives -1, and the caller then skips the rule.
        /// </summary>
        public int? GetUserID(int? userID)
        {
            if (userID.HasValue)
            {
                if (_DicUserID.ContainsKey(userID.Value))
                    return _DicUserID[userID.Value];
                using (DataUser dataUser = (DataUser)_UserCRUDService.NewDataUser(OxSecurityPrincipal.Principal.Identity))
                {
                    dataUser.Id = userID.Value;
                    IDataResult<IDataPlugUser> result = _UserCRUDService.SelectUser(dataUser);
                    if (result.IsError || result.Data == null)
                        userID = -1;
                    else
                        userID = result.Data.ValnetiaId;
                }
            }
            return userID;
        }

        /// <summary>
        /// Writes the lines to the discount-rule CSV, gzips it, uploads the bytes, marks or deletes
        /// the local rows of each id list, then records a pending task holding the server's id. An
        /// empty list returns Ok(0) without touching any file, which makes repeated calls from
        /// finally blocks harmless.
        /// </summary>
        private IDataResult<int> GenerateAndUploadFile(List<ICSVLine> discountRuleLines, List<string> idsToUpdate, List<string> idsToDelete, string processID)
        {
            if(discountRuleLines.Count > 0)
            {
                // Both objects are disposed on every return from this block, including the early
                // return after a failed upload.
                using (IDataTaskRequested dataTaskRequested = new DataTaskRequested(OxSecurityPrincipal.Principal.Identity))
                using (DiscountRuleBytesEntity drBytesEntity = new DiscountRuleBytesEntity())
                {
                    // A blank DiscountRuleLine goes in at index 0, ahead of the data lines, and
                    // the caller's list is changed in place. This is why Infos subtracts one: 250
                    // rules give 251 lines and report 250.
                    discountRuleLines.Insert(0, new DiscountRuleLine());

                    // The CSV path holds the account id and a new Guid, so each call writes a
                    // file of its own.
                    string dataFilePath = WinCRUDServices.Helpers.Misc.DiscountRuleDataCSVFileName(Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity.AccountId);
                    DiscountRuleDataFileHelper drDataFile = new DiscountRuleDataFileHelper(dataFilePath);
                    // Writes every line of the list, the blank first one included, to the CSV
                    // path.
                    drDataFile.FillWith(discountRuleLines, true);

                    FileInfo fileInfo = new FileInfo(dataFilePath);
                    // The whole CSV is read into memory before compression, so memory use grows
                    // with the file size.
                    byte[] data = File.ReadAllBytes(fileInfo.FullName);

                    // The .gz name is the full CSV path with ".gz" added, so "x.csv" becomes
                    // "x.csv.gz" in the same folder.
                    drBytesEntity.GZipFileName = fileInfo.FullName + ".gz";
                    // FileMode.CreateNew throws if the .gz file already exists; its name comes
                    // from the CSV path, new on each call.
                    using (FileStream fileStream = new FileStream(drBytesEntity.GZipFileName, FileMode.CreateNew))
                    using (GZipStream gZipStream = new GZipStream(fileStream, CompressionMode.Compress, false))
                        gZipStream.Write(data, 0, data.Length);

                    // The plain CSV is removed once compressed; the .gz file stays on disk.
                    File.Delete(fileInfo.FullName);
                    ClassUtils.FreeAndNull(ref data);
                    ClassUtils.FreeAndNull(ref fileInfo);
                    fileInfo = new FileInfo(drBytesEntity.GZipFileName);

                    drBytesEntity.GZipBytes = new BinStreamObject(File.ReadAllBytes(fileInfo.FullName));
                    // Only the bare file name is kept, folder stripped; this name is also stored
                    // in the task's FileName.
                    drBytesEntity.GZipFileName = FilesUtils.ExtractFileName(drBytesEntity.GZipFileName);

                    // The upload happens before any id is marked or deleted, so a failed upload
                    // leaves the local rows as they were.
                    IDataResult<int> uploadResult = _ProxyDiscountRuleApplicationService.DiscountRuleImportFromStrBytes(OxSecurityPrincipal.Principal.Identity, drBytesEntity);
                    if (uploadResult.IsError)
                        return uploadResult;

                    // Each entry is one comma-joined block of ids and may be null when a block
                    // collected none; entries are passed on as they are.
                    foreach (string idToUpdate in idsToUpdate)
                        InnerDiscountRulestHelper.UpdateDiscountRule(idToUpdate, processID.ToString());
                    // DeleteDiscountRule ignores null or blank entries and any part that is not an
                    // integer.
                    foreach (string idToDelete in idsToDelete)
                        DeleteDiscountRule(idToDelete);

                    // The int returned by the upload becomes the task's ValnetiaId, linking the
                    // local task to the server's job.
                    dataTaskRequested.ValnetiaId = uploadResult.Data;
                    dataTaskRequested.Uploaded = DateTime.Now;
                    dataTaskRequested.Infos = STRUtils.Format(SR.DiscountRulesUploaded, discountRuleLines.Count - 1);
                    dataTaskRequested.FileName = drBytesEntity.GZipFileName;
                    // Step 0 with the Pending text marks the task as waiting on the server.
                    dataTaskRequested.ProcessStep = 0;
                    dataTaskRequested.ProcessStepTxt = SR.Pending;
                    dataTaskRequested.ProcessID = processID;

                    // Add runs inside a session that is aborted on error and ended otherwise;
                    // Add's result becomes this method's return value.
                    _TaskRequestedCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
                    uploadResult = _TaskRequestedCRUDService.Add(dataTaskRequested);
                    if (uploadResult.IsError)
                        _TaskRequestedCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                    else
                        _TaskRequestedCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

                    return uploadResult;
                }
            }
            return ResultServiceHelper.NewDataResultOk(0);
        }

        /// <summary>
        /// Turns a comma-joined id string into one DELETE with an IN list. Each part is trimmed and
        /// must parse as an invariant integer, and it is then rewritten in invariant form. For "
        /// 12, x,7" the list becomes "12,7" and the text "DELETE DiscountRules WHERE ID IN (12,7)".
        /// </summary>
        private void DeleteDiscountRule(string sID)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(sID))
            {
                string sql = "DELETE DiscountRules WHERE ID IN ({0})";
                List<string> ids = new List<string>();
                foreach (string part in sID.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                        ids.Add(id.ToString(CultureInfo.InvariantCulture));
                }
                // When no part parses, no command is built or run.
                if (ids.Count == 0)
                    return;
                string sSql = STRUtils.Format(sql, string.Join(",", ids));

                using (DataDiscountRules dataDiscountRules = new DataDiscountRules())
                using (ITCOMQuery<DataDiscountRules> query = new ITCOMQuery<DataDiscountRules>(dataDiscountRules.GetType(), false))
                {
                    ITCManagerDriver md = query.ManagerDriver;
                    // The statement runs through the query's ManagerDriver by
                    // ExecuteReaderDataTable; the returned table is disposed unread.
                    using (ITCSQLCommandBuilder cmd = new ITCSQLCommandBuilder(query.ManagerDriver, ITCTypeRequete.tr_Select, sSql, false))
                    using (DataTable dataTable = cmd.ExecuteReaderDataTable())
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Reads rule blocks repeatedly, turns each usable rule into a CSV line and sends one file
        /// per block through GenerateAndUploadFile. The inner finally flushes what is left after a
        /// cancel or error. A single process id covers every file of the run.
        /// </summary>
        public void UploadDiscountRuleFile(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService)
        {
            try
            {
                Guid processID = Guid.NewGuid();
                // A "." decimal separator keeps decimals culture-free, so 12.5 is written as
                // "12.5" and not "12,5".
                NumberFormatInfo nFI = new NumberFormatInfo();
                nFI.NumberDecimalSeparator = ".";

                _uploadedDiscountRuleCount = 0;
                string sIDToUpdate = null;
                string sIDToDelete = null;
                // The id lists of the file being built, one per cst_WebBlockLength rules; they are
                // marked or deleted once the file is sent.
                List<string> blocksIDToUpdate = new List<string>();
                List<string> blocksIDToDelete = new List<string>();
                List<ICSVLine> discountRuleLines = new List<ICSVLine>();
                IList<IDataDiscountRules> dataDiscountRules = null;
                // The progress total is the sum of product and customer rule counts, read once at
                // the start.
                int totalCount = ProductDiscountRulesCount + CustomerDiscountRulesCount;
                // Only a warning result stops the run here; it is reported as an error. The return
                // comes before the inner try, so only the outer finally runs.
                IResult resultService = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal.Identity);
                if (resultService.IsWarning)
                {
                    out_ResultService.Add(ResultServiceHelper.FormatNewError(resultService.ErrorDetails));
                    return;
                }
                try
                {
                    InnerDiscountRulestHelper.RefreshDiscountRulesTasks(backgroundWorker, OxSecurityPrincipal.Principal.Identity, true);
                    using (DiscountRulesCRUDService discountRulesCRUDService = new DiscountRulesCRUDService())
                    {
                        int blockingDiscountRules = DataApplicationHelper.DiscountRulesItemPerFile();
                        // Selects rules with a null Uploaded date or with Active false, so
                        // inactive rules come back even after upload and go to the delete list.
                        ITCOrJunction expressionNull = new ITCOrJunction(new ITCNullExpression("Uploaded"),
                                                                         new ITCEqualExpression("Active", false));
                        dataDiscountRules = discountRulesCRUDService.Select(OxSecurityPrincipal.Principal.Identity,
                                                expressionNull, null, blockingDiscountRules);
                        // The condition is re-evaluated after every file. Rows that stay matched
                        // by the filter are selected again, because a skipped rule keeps a null
                        // Uploaded date; a block that gives no line at all ends the loop.
                        while (dataDiscountRules.Count > 0)
                        {
                            if (CollectionUtils.IsElementListe(dataDiscountRules))
                            {
                                // Resets for each block, so the per-chunk split of ids restarts
                                // with every file.
                                int lastCount = 0;
                                foreach (DataDiscountRules dataDiscountRule in dataDiscountRules)
                                {
                                    // A -1 from either mapping skips the rule: no line and no id
                                    // for it, and its Uploaded date stays untouched.
                                    int? productID = GetPoductID(dataDiscountRule.ProductID);
                                    int? userID = GetUserID(dataDiscountRule.UserID);
                                    if ((productID == -1) || (userID == -1))
                                        continue;
                                    // Every cst_WebBlockLength rules, the ids collected so far are
                                    // set aside until the file is sent and the lists restart. The
                                    // lines themselves keep accumulating into the same file.
                                    if (lastCount == cst_WebBlockLength)
                                    {
                                        blocksIDToUpdate.Add(sIDToUpdate);
                                        blocksIDToDelete.Add(sIDToDelete);
                                        sIDToUpdate = null;
                                        sIDToDelete = null;
                                        lastCount = 0;
                                    }
                                    DiscountRuleLine discountRuleLine = new DiscountRuleLine();
                                    discountRuleLine.ID = dataDiscountRule.Id.ToString();

                                    // Rules with Active set to false go to the delete list; rules
                                    // with Active true or null go to the update list. For rules 5
                                    // (true), 6 (false) and 8 (null) this gives "5,8" to update
                                    // and "6" to delete.
                                    if (dataDiscountRule.Active.HasValue && !dataDiscountRule.Active.Value)
                                    {
                                        if (sIDToDelete != null && sIDToDelete.Length > 0) sIDToDelete += ",";
                                        sIDToDelete += dataDiscountRule.Id.ToString();
                                    }
                                    else
                                    {
                                        if (sIDToUpdate != null && sIDToUpdate.Length > 0) sIDToUpdate += ",";
                                        sIDToUpdate += dataDiscountRule.Id.ToString();
                                    }
                                    lastCount++;

                                    // Optional fields stay unset when null; dates are written as
                                    // yyyy-MM-dd and decimals with the "." format.
                                    if (dataDiscountRule.Active.HasValue)
                                        discountRuleLine.Active = dataDiscountRule.Active.ToString();
                                    if (dataDiscountRule.DateBegin.HasValue)
                                        discountRuleLine.DateBegin = dataDiscountRule.DateBegin.Value.ToString("yyyy-MM-dd");
                                    if (dataDiscountRule.DateEnd.HasValue)
                                        discountRuleLine.DateEnd = dataDiscountRule.DateEnd.Value.ToString("yyyy-MM-dd");
                                    if (dataDiscountRule.DGridDiscountLS0.HasValue)
                                        discountRuleLine.DGridDiscountLS0 = dataDiscountRule.DGridDiscountLS0.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS1.HasValue)
                                        discountRuleLine.DGridDiscountLS1 = dataDiscountRule.DGridDiscountLS1.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS2.HasValue)
                                        discountRuleLine.DGridDiscountLS2 = dataDiscountRule.DGridDiscountLS2.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS3.HasValue)
                                        discountRuleLine.DGridDiscountLS3 = dataDiscountRule.DGridDiscountLS3.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS4.HasValue)
                                        discountRuleLine.DGridDiscountLS4 = dataDiscountRule.DGridDiscountLS4.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS5.HasValue)
                                        discountRuleLine.DGridDiscountLS5 = dataDiscountRule.DGridDiscountLS5.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS6.HasValue)
                                        discountRuleLine.DGridDiscountLS6 = dataDiscountRule.DGridDiscountLS6.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS7.HasValue)
                                        discountRuleLine.DGridDiscountLS7 = dataDiscountRule.DGridDiscountLS7.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS8.HasValue)
                                        discountRuleLine.DGridDiscountLS8 = dataDiscountRule.DGridDiscountLS8.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridDiscountLS9.HasValue)
                                        discountRuleLine.DGridDiscountLS9 = dataDiscountRule.DGridDiscountLS9.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep0.HasValue)
                                        discountRuleLine.DGridLowerStep0 = dataDiscountRule.DGridLowerStep0.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep1.HasValue)
                                        discountRuleLine.DGridLowerStep1 = dataDiscountRule.DGridLowerStep1.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep2.HasValue)
                                        discountRuleLine.DGridLowerStep2 = dataDiscountRule.DGridLowerStep2.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep3.HasValue)
                                        discountRuleLine.DGridLowerStep3 = dataDiscountRule.DGridLowerStep3.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep4.HasValue)
                                        discountRuleLine.DGridLowerStep4 = dataDiscountRule.DGridLowerStep4.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep5.HasValue)
                                        discountRuleLine.DGridLowerStep5 = dataDiscountRule.DGridLowerStep5.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep6.HasValue)
                                        discountRuleLine.DGridLowerStep6 = dataDiscountRule.DGridLowerStep6.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep7.HasValue)
                                        discountRuleLine.DGridLowerStep7 = dataDiscountRule.DGridLowerStep7.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep8.HasValue)
                                        discountRuleLine.DGridLowerStep8 = dataDiscountRule.DGridLowerStep8.Value.ToString(nFI);
                                    if (dataDiscountRule.DGridLowerStep9.HasValue)
                                        discountRuleLine.DGridLowerStep9 = dataDiscountRule.DGridLowerStep9.Value.ToString(nFI);

                                    // Both type fields are always written through ToString, even
                                    // where the optional fields above are skipped.
                                    discountRuleLine.GridDiscountType = dataDiscountRule.GridDiscountType.ToString();
                                    discountRuleLine.DiscountCoupon = dataDiscountRule.DiscountCoupon;
                                    discountRuleLine.DiscountType = dataDiscountRule.DiscountType.ToString();
                                    if (dataDiscountRule.DiscountValue.HasValue)
                                        discountRuleLine.DiscountValue = dataDiscountRule.DiscountValue.Value.ToString(nFI);
                                    discountRuleLine.Name = dataDiscountRule.Name;
                                    discountRuleLine.OriginalDiscount = dataDiscountRule.OriginalDiscount;
                                    if (dataDiscountRule.PriceIndex.HasValue)
                                        discountRuleLine.PriceIndex = dataDiscountRule.PriceIndex.Value.ToString();
                                    if (dataDiscountRule.ShowStrikePrice.HasValue)
                                        discountRuleLine.ShowStrikePrice = dataDiscountRule.ShowStrikePrice.Value.ToString();
                                    if (dataDiscountRule.StopProcessingDiscount.HasValue)
                                        discountRuleLine.StopProcessingDiscount = dataDiscountRule.StopProcessingDiscount.Value.ToString();
                                    if (dataDiscountRule.StopProcessingDiscount.HasValue)
                                        discountRuleLine.StopProcessingDiscount = dataDiscountRule.StopProcessingDiscount.Value.ToString();
                                    // The remote ids from the mapping calls are written, not the
                                    // local ones.
                                    if (userID != null)
                                        discountRuleLine.UserID = userID.Value.ToString();
                                    if (productID != null)
                                        discountRuleLine.ProductID = productID.Value.ToString();
                                    discountRuleLine.ProductFamily = dataDiscountRule.ProductFamily;
                                    discountRuleLines.Add(discountRuleLine);

                                    // Only the loaded row object gets the date; the local rows are
                                    // marked through UpdateDiscountRule once the file has been
                                    // sent.
                                    dataDiscountRule.Uploaded = DateTime.Now;
                                    _uploadedDiscountRuleCount++;
                                    _dataToDisplay = discountRuleLine.Name;

                                    if (backgroundWorker != null)
                                    {
                                        Thread.Sleep(1);
                                        backgroundWorker.ReportProgress(progressCount++, dataDiscountRule.GetType());
                                        // After a cancel, the inner finally still sends the lines
                                        // built so far, together with the ids gathered up to this
                                        // point.
                                        if (backgroundWorker.CancellationPending)
                                        {
                                            ResultService resultService1 = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                            out_ResultService.Add(resultService1);
                                            return;
                                        }
                                    }
                                    else if (InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                        InnerServicesHelper.ViewEventsService.UploadDiscountRuleProcessOnProgress(STRUtils.Format("{0}/{1}", _uploadedDiscountRuleCount, totalCount));
                                }
                                // When every rule of the block was skipped, the loop ends, and the
                                // finally's call finds the list empty and returns Ok(0).
                                if (discountRuleLines.Count == 0)
                                    break;
                                // The ids still pending become the last block, so every id of this
                                // file is in the lists before sending.
                                blocksIDToUpdate.Add(sIDToUpdate);
                                blocksIDToDelete.Add(sIDToDelete);
                                sIDToUpdate = null;
                                sIDToDelete = null;
                                // On error, the result is reported and the method returns; the
                                // finally then calls again with the same lines and id lists.
                                IDataResult<int> dataResultUploadFile = GenerateAndUploadFile(discountRuleLines, blocksIDToUpdate, blocksIDToDelete, processID.ToString());
                                if (dataResultUploadFile.IsError)
                                {
                                    out_ResultService.Add(dataResultUploadFile);
                                    return;
                                }
                                // Clearing the lists and starting a new empty line list means the
                                // finally's later call does not resend or remark this file.
                                blocksIDToUpdate.Clear();
                                blocksIDToDelete.Clear();
                                ClassUtils.FreeAndNull(ref discountRuleLines);
                                ClassUtils.FreeAndNull(ref dataDiscountRules);
                                discountRuleLines = new List<ICSVLine>();
                                // The same filter is used again; rows marked by UpdateDiscountRule
                                // or deleted no longer match, and skipped rows match again.
                                dataDiscountRules = discountRulesCRUDService.Select(OxSecurityPrincipal.Principal.Identity, expressionNull, null, blockingDiscountRules);
                            }
                        }
                    }
                }
                finally
                {
                    // After a normal end the line list is empty, so this call does nothing. After
                    // a cancel or error it sends the remaining lines, and its result is not
                    // checked.
                    blocksIDToUpdate.Add(sIDToUpdate);
                    blocksIDToDelete.Add(sIDToDelete);
                    GenerateAndUploadFile(discountRuleLines, blocksIDToUpdate, blocksIDToDelete, processID.ToString());
                    if (backgroundWorker != null)
                        backgroundWorker.ReportProgress(-1);
                    // In scheduler mode, a summary of the uploaded rules is added as an OK result.
                    if (_scheduler)
                        out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedDiscountRules(true)));
                    ClassUtils.FreeAndNull(ref discountRuleLines);
                    ClassUtils.FreeAndNull(ref dataDiscountRules);
                }
            }
            finally
            {
                // As in the product upload, the views are refreshed only when no background worker
                // is used.
                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshAll(null);
            }
        }
    }
}
