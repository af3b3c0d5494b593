/*
 * Imports users from a Sage Murano connector into the application's user store, optionally
 * replacing their shipping addresses and customer discount rules, and builds a summary of what
 * changed. Import resolves the connector, loads the user import schema, reads option flags from
 * the schema's callbacks, then hands off to ImportUser, which converts each source row to a user
 * entity, validates it and upserts it by email. For each stored user, ImportUser may flag all
 * existing addresses for deletion, re-import them through SetCustomerShippingAddresses and count
 * what stays flagged, and may do the same for discount rules. Instance counters gather totals
 * across the run and FormatResult turns them into a multi-line message.
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ComposantModel;
using Ox.SageMuranoConnector.CallBackClass;
using Ox.SageMuranoConnector.Resources;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData;
using OxConnectorEntity;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ox.SageMuranoConnector.Helper
{
    

    internal sealed class ImportUserHelper : OxObject
    {
        /// <summary>
        /// Running progress index, starting at 1; it is post-incremented once per processed row and
        /// also passed by value to the price helpers.
        /// </summary>
        private int _progressCount = 1;
       
        /// <summary>
        /// Created once in the static constructor and shared by every instance, because the static
        /// SetCustomerShippingAddresses needs them without an instance.
        /// </summary>
        private static UserAddressesApplicationService _UserAddressesApplicationService;
        private static UserApplicationService _UserApplicationService;
        
        /// <summary>
        /// Counters of the current run, read by the public properties and by FormatResult.
        /// </summary>
        private int _importedUsersCount;
        private int _updatedUsersCount;
        /// <summary>
        /// Total rows reported by the connector; it is added to rather than assigned, and serves as
        /// the denominator in progress text and in the imported-users message.
        /// </summary>
        private int _dataCount;
        private int _updatedShippingAddresses;
        private int _ShippingAddressesToDelete;
        private int _updatedDiscountRulesCount;
        private int _DiscountRulesToDelete;
        private int _usersWithUnmappedPrice;

        /// <summary>
        /// Runs once before first use of the type, so both shared application services exist before
        /// any import or address call.
        /// </summary>
        static ImportUserHelper()
        {
            _UserAddressesApplicationService = new UserAddressesApplicationService();
            _UserApplicationService = new UserApplicationService();
        }

        /// <summary>
        /// Exposes the counter for the summary; like the other counter properties it is meaningful
        /// only after Import has run.
        /// </summary>
        public int UsersWithUnmappedPrice
        {  get
            {
                return _usersWithUnmappedPrice;
            }
        }
        
        public int UpdatedDiscountRulesCount
        {
            get
            {
                return _updatedDiscountRulesCount;
            }
        }

        public int UpdatedUserCount
        {
            get
            {
                return _updatedUsersCount;
            }
        }
        
        public int ImportedUsersCount
        {
            get
            {   
                return _importedUsersCount;
            }
        }

        public ImportUserHelper()
        {
        }

        /// <summary>
        /// Marks every address of the user as ToDelete and returns how many it changed; addresses
        /// already flagged are skipped and not counted, so with three addresses of which one is
        /// flagged the result is 2. The first failed update is returned at once, leaving earlier
        /// rows already flagged.
        /// </summary>
        public IDataResult<int> SetAllUserAddressesToDelete(IWSIdentity identity, int userID)
        {
            int l_updatedCount = 0;
            using ( ITCEqualExpression l_critere = new ITCEqualExpression("UserID", userID))
            using (UserAddressesCRUDService _service = new UserAddressesCRUDService())
            {
                foreach (IDataPlugUserAddresses l_userAddresses in _service.Select(identity, l_critere, null))
                {
                    if (!l_userAddresses.ToDelete)
                    {
                        l_userAddresses.ToDelete = true;
                        IDataResult<int> l_Result = _service.Update(l_userAddresses);
                        if (l_Result.IsError)
                        { 
                            return l_Result;
                        }
                        l_updatedCount++;

                    }
                }
            }
            return ResultServiceHelper.NewDataResultOk<int>(l_updatedCount);
        }

        /// <summary>
        /// Counts the user's addresses still flagged ToDelete by combining both equality criteria
        /// in an AND junction; ImportUser calls it after the re-import so the flags left in place
        /// are what it counts.
        /// </summary>
        public int GetUserAddressesToDelete(IWSIdentity identity, int userID)
        {
            using (ITCEqualExpression l_critere0 = new ITCEqualExpression("UserID", userID))
            using (ITCEqualExpression l_critere1 = new ITCEqualExpression("ToDelete", true))
            using (ITCAndJunction l_critere = new ITCAndJunction())
            {  
                l_critere.Add(l_critere0);
                l_critere.Add(l_critere1);
                using (UserAddressesCRUDService _service = new UserAddressesCRUDService())
                {

                    return _service.Select(identity, l_critere, null).Count;
                }
            }
        }

        /// <summary>
        /// Reads the user's shipping addresses from the Sage source by ExternalID and writes each
        /// one through the address application service, returning the count of writes that reported
        /// a positive value. Rows without a country ISO code are reported as errors into outResult
        /// and skipped without counting.
        /// </summary>
        public static IDataResult<int> SetCustomerShippingAddresses(IDataPlugUserEntity user, IList<IResult> outResult)
        {
            int nbInserted = 0;
            int nbUpdated = 0;
           

            // Declared outside the try so the finally block can free the table whether the lookup
            // or the loop throws.
            DataTable l_DataTable = null;
            try
            {
                l_DataTable = InnerServicesHelper.GetCustomerShippingAddress(user.ExternalID);
                if (l_DataTable != null)
                {
                    // A single address entity is reused for every row; the fields set below are
                    // reassigned on each pass, so no value from an earlier row leaks into those
                    // fields.
                    using (DataPlugUserAddressesEntity l_dataPlgUserShippingAddr = new DataPlugUserAddressesEntity())
                    {
                        foreach (DataRow l_dataRow in l_DataTable.Rows)
                        {
                            l_dataPlgUserShippingAddr.CountryISOCode = DBUtils.Cast<string>(l_dataRow["SiglaNacion"]);
                            if (STRUtils.IsNullOrEmpty(l_dataPlgUserShippingAddr.CountryISOCode))
                            {
                                outResult.Add(ResultServiceHelper.NewError(SR.DeliveryAddressInvalidCountryISOCode.Format(user.ExternalID, user.Email, DBUtils.Cast<int>(l_dataRow["NumeroDomicilio"]))));
                                continue;
                            }
                            IDataResult<int> Result;
                            // Only the first accepted row, while nbInserted is still 0, is copied
                            // onto the user's own shipping fields and the user is saved again by
                            // email; later rows only become address records.
                            if (nbInserted == 0)
                            {
                                ///SetUser infos
                                user.ShippingLastName = DBUtils.Cast<string>(l_dataRow["RazonSocial"]);
                                user.ShippingFirstName = DBUtils.Cast<string>(l_dataRow["RazonSocial2"]);
                                string tmp = DBUtils.Cast<string>(l_dataRow["Domicilio"]);
                                // An empty street or building is replaced by a single space on the
                                // user record, whereas the address entity below receives the raw
                                // value.
                                user.ShippingAddressStreet = STRUtils.IsNullOrEmpty(tmp) ? " " : tmp;
                                tmp = DBUtils.Cast<string>(l_dataRow["Domicilio2"]);
                                user.ShippingAddressBuilding = STRUtils.IsNullOrEmpty(tmp) ? " " : tmp;
                                user.ShippingCity = DBUtils.Cast<string>(l_dataRow["Municipio"]);
                                user.ShippingZipCode = DBUtils.Cast<string>(l_dataRow["CodigoPostal"]);
                                user.ShippingPhone = DBUtils.Cast<string>(l_dataRow["Telefono"]);
                                user.ShippingState = DBUtils.Cast<string>(l_dataRow["Provincia"]);


                                using (ITCEqualExpression l_criterion = new ITCEqualExpression("Email", user.Email))
                                {
                                    Result = _UserApplicationService.Update(InnerServicesHelper.Identity, l_criterion, user, true, false);
                                    // A non-Ok status is treated like an error here, and the
                                    // method stops with the current nbInserted as its data.
                                    if (Result.IsError || Result.StatusCode != WSStatusCodes.Ok)
                                    {
                                        return ResultServiceHelper.NewDataResult<int>(nbInserted, Result);
                                    }
                                }
                            }
                            // Ties the address to the stored user's Id, which ImportUser checks to
                            // be nonzero before calling here.
                            l_dataPlgUserShippingAddr.UserId = user.Id;

                            l_dataPlgUserShippingAddr.LastName = DBUtils.Cast<string>(l_dataRow["RazonSocial"]);
                            l_dataPlgUserShippingAddr.FirstName = DBUtils.Cast<string>(l_dataRow["RazonSocial2"]);
                            l_dataPlgUserShippingAddr.AddressStreet = DBUtils.Cast<string>(l_dataRow["Domicilio"]);
                            l_dataPlgUserShippingAddr.AddressBuilding = DBUtils.Cast<string>(l_dataRow["Domicilio2"
                            ]); l_dataPlgUserShippingAddr.City = DBUtils.Cast<string>(l_dataRow["Municipio"
                            ]); l_dataPlgUserShippingAddr.ZipCode = DBUtils.Cast<string>(l_dataRow["CodigoPostal"
                            ]); l_dataPlgUserShippingAddr.Phone = DBUtils.Cast<string>(l_dataRow["Telefono"
                            ]); l_dataPlgUserShippingAddr.AddressLabel = DBUtils.Cast<string>(l_dataRow["NumeroDomicilio"
                            ]); l_dataPlgUserShippingAddr.State = DBUtils.Cast<string>(l_dataRow["Provincia"]);


                            // Each address write runs in its own session; on error the session is
                            // aborted and the method returns the rows processed so far, otherwise
                            // the session is ended before counting.
                            _UserAddressesApplicationService.SessionStart(InnerServicesHelper.Identity);
                            IDataResult<int> l_IDataResult = _UserAddressesApplicationService.UpdateUserAddresses(InnerServicesHelper.Identity, l_dataPlgUserShippingAddr);
                            if (l_IDataResult.IsError)
                            {
                                _UserAddressesApplicationService.SessionAbort(InnerServicesHelper.Identity);
                                return ResultServiceHelper.NewDataResult<int>(nbInserted, l_IDataResult);
                            }
                            _UserAddressesApplicationService.SessionEnd(InnerServicesHelper.Identity);
                            // A positive Data from UpdateUserAddresses counts as an updated
                            // address; nbUpdated is what the method returns on success.
                            if (l_IDataResult.Data > 0)
                            {
                                nbUpdated++;
                            }
                            nbInserted++;
                            // Caps the work per user: nbInserted rises after each accepted row, so
                            // once it reaches 51 the loop breaks and at most 51 addresses are
                            // written.
                            if (nbInserted > 50)
                            {
                                break;
                            }

                        }
                    }
                }
            }
            finally
            {
                ClassUtils.FreeAndNull(ref l_DataTable);
            }
            return ResultServiceHelper.NewDataResultOk<int>(nbUpdated);
        }

        /// <summary>
        /// Runs one full user import and returns the collected results; when Scheduler is true a
        /// formatted summary is appended as an OK result. Only the imported and updated user
        /// counters are reset here, so other counters keep values from earlier runs on the same
        /// instance.
        /// </summary>
        public IList<IResult> Import(IOxBackgroundWorker BackgroundWorker, bool Scheduler, string language)
        {
            IList<IResult> resultSet = new List<IResult>();

            this._importedUsersCount = _updatedUsersCount = 0;


            // Prefers the shared connector instance and only builds one from the saved settings
            // when that cast yields null; a failed build is returned as the sole result.
            SageMuranoConnector _Connector = InnerServicesHelper.SageMuranoConnector as SageMuranoConnector;
            if (_Connector == null)
            {
                var connectorResult = SageMuranoConnectorHelper.GetConnector(InnerServicesHelper.DataSageMuranoSettings);
                if (!connectorResult.IsError)
                {
                    _Connector = connectorResult.Data as SageMuranoConnector;
                }
                else
                {
                    resultSet.Add(connectorResult);
                    return resultSet;
                }
            }

            // If no connector could be obtained without an error, the import ends with a plain OK
            // result and nothing is read.
            if (_Connector == null)
            {
                resultSet.Add(ResultServiceHelper.NewResultOK());
                return resultSet;
            }

            // The schema file name depends on the account Id and the requested language; a schema
            // load error is replaced by a generic import error message.
            using (var l_Schema = _Connector.LoadSchema(Misc.SageMuranoUserImportSchemaFileName(InnerServicesHelper.DataAccount.Id, language)))
            {
                if (l_Schema.IsError)
                {
                    resultSet.Add(ResultServiceHelper.NewError(SR.ExecuteImportUsersProcedure));
                    return resultSet;
                }
                // The connector must use the schema's settings before Count and GetDataTableEntity
                // are called in ImportUser.
                _Connector.Setting = l_Schema.Setting;
                bool importCustomerShippingAddresses = false;
                bool importCustomerProductPrice = false;
                // Both flags default to true, meaning customers and contacts; only a choice
                // callback whose ImportAll is false narrows them.
                bool isCheckedOnlyCustomer = true;
                bool isCheckedOnlyContact = true;
                bool showStrikethroughPrices = false;
                foreach (var callBack in l_Schema.MapEntityCallBacks)
                {
                    if (callBack is UserCustomerProductPriceCallBack)
                    {
                        importCustomerProductPrice = ((UserCustomerProductPriceCallBack)callBack).ImportCustomerProductPrice;
                    }
                    else if (callBack is UserCustomerShippingAddressesCallBack)
                    {
                        importCustomerShippingAddresses = ((UserCustomerShippingAddressesCallBack)callBack).ImportCustomerShippingAddresses;
                    }
                    else if (callBack is UserShowStrikethrouhghPricesCallBack)
                    {
                        showStrikethroughPrices = ((UserShowStrikethrouhghPricesCallBack)callBack).ShowStrikethrouhgPrices;
                    }
                    else if (callBack is UserCustomerOrContactsChoiceCallBack && !((UserCustomerOrContactsChoiceCallBack)callBack).ImportAll)
                    {

                        // Example: ImportOnlyCustomers true gives customer true and contact false;
                        // ImportOnlyCustomers false leaves customer false and takes contact from
                        // ImportOnlyContacts.
                        isCheckedOnlyCustomer = ((UserCustomerOrContactsChoiceCallBack)callBack).ImportOnlyCustomers;
                        if (!isCheckedOnlyCustomer)
                        {
                            isCheckedOnlyContact = ((UserCustomerOrContactsChoiceCallBack)callBack).ImportOnlyContacts;
                        }
                        else
                        {
                            isCheckedOnlyContact = false;
                        }

                    }
                }
                // When only contacts are imported, shipping address callbacks are removed from the
                // schema before reading data.
                if (!isCheckedOnlyCustomer && isCheckedOnlyContact)
                {
                    foreach (var callBack in l_Schema.MapEntityCallBacks)
                    {
                        if (callBack is UserShippingAddressCallBack)
                        {
                            l_Schema.Remove(callBack, true);
                        }
                    }
                }
                // Title tables are released and the Sage initializer is re-run with the customer
                // or contact choice before any row is read.
                InnerServicesHelper.DisposeTitleDataTables();
                InternalInitializerSage.Init(isCheckedOnlyCustomer, isCheckedOnlyContact);

                ImportUser(BackgroundWorker, importCustomerShippingAddresses, importCustomerProductPrice, showStrikethroughPrices, l_Schema, _Connector, resultSet);

                if (Scheduler)
                {
                    resultSet.Add(ResultServiceHelper.NewResultOK(this.FormatResult()));
                }

                // Asks the view layer to refresh users for the current application Id, whether or
                // not ImportUser stopped early.
                ViewEventsServiceHelper.RefreshUser(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
                return resultSet;
            }
        }


        /// <summary>
        /// Returns false when the run stopped early (a failed user update, a failed address
        /// flagging or a cancellation) and true once all rows are processed. Per-row problems such
        /// as invalid entities, address errors or discount rule errors are appended to
        /// resultService and processing continues.
        /// </summary>
        private bool ImportUser(IOxBackgroundWorker BackgroundWorker, bool importCustomerShippingAddresses, bool importCustomerProductPrice,bool showStrikethroughPrices, ISchemaEntity l_Schema, SageMuranoConnector sageConnector, IList<IResult> resultService)
        {
            bool displayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks();
            _dataCount += sageConnector.Count(l_Schema);
            DataTableEntity l_DataTableEntity = sageConnector.GetDataTableEntity(l_Schema);
            // Converts every source row up front; each element carries either an error or a
            // DataPlugUserEntity, possibly with a non-Ok status.
            IDataResult<DataPlugUserEntity>[] entityResults = l_DataTableEntity.RowsToEntities<DataPlugUserEntity>(true);
            try
            {
                foreach (IDataResult<DataPlugUserEntity> entityResult in entityResults)
                {
                    if (!entityResult.IsError)
                    {
                        // A non-error result with a non-Ok status is kept as a warning, and the
                        // entity still goes on to validation.
                        if (entityResult.StatusCode != WSStatusCodes.Ok)
                        {
                            resultService.Add(entityResult);
                        }
                        IResult l_validEntity = ServiceValidatorHelper.ValidateEntity(entityResult.Data);
                        if (l_validEntity.IsError || l_validEntity.StatusCode != WSStatusCodes.Ok)
                        {
                            resultService.Add(l_validEntity);
                        }
                        else
                        {
                            // Users are matched on Email, and the current application Id is
                            // stamped on the entity before the update.
                            using (ITCEqualExpression l_critere = new ITCEqualExpression("Email", entityResult.Data.Email))
                            {
                                entityResult.Data.AppID = OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID();
                                IDataResult<int> Result = _UserApplicationService.Update(InnerServicesHelper.Identity, l_critere, entityResult.Data, true, false);
                                if (Result.IsError || Result.StatusCode != WSStatusCodes.Ok)
                                {
                                    resultService.Add(Result);
                                    return false;
                                }

                                // Classifies the update outcome: 0 counts as neither, int.MaxValue
                                // counts as an updated user, and any other nonzero value counts as
                                // an imported user.
                                if (Result.Data != 0)
                                {
                                    if (Result.Data != int.MaxValue)
                                    {
                                        _importedUsersCount++;
                                    }
                                    else
                                    {
                                        _updatedUsersCount++;
                                    }
                                }
                                // Address and price steps only run when the entity carries a
                                // nonzero Id after the update.
                                if (entityResult.Data.Id != 0)
                                {
                                    if (importCustomerProductPrice)
                                    {
                                        // Custom discount rules are set inactive first, so rules
                                        // not re-imported below remain inactive.
                                        if (PriceHelper.ProductApplicationService
                                            .SetAllDiscountRuleCustomToInactive(InnerServicesHelper.Identity, entityResult.Data.Id).IsError)
                                        {
                                            resultService.Add(Result);
                                        }
                                    }
                                    // Flag all addresses, re-import from Sage, then count what is
                                    // still flagged; the order matters because counting before the
                                    // re-import would include every address.
                                    if (importCustomerShippingAddresses)
                                    {
                                        IDataResult<int> l_result = this.SetAllUserAddressesToDelete(
                                            InnerServicesHelper.Identity, entityResult.Data.Id);
                                        if (l_result.IsError)
                                        {
                                            // Appends the failed flagging result and then aborts
                                            // the whole import.
                                            resultService.Add(l_result);
                                            return false;
                                        }

                                        l_result = ImportUserHelper.SetCustomerShippingAddresses(entityResult.Data, resultService);
                                        if (l_result.IsError)
                                        {
                                            resultService.Add(l_result);
                                        }
                                        else if (l_result.Data > 0)
                                        {
                                            _updatedShippingAddresses += l_result.Data;
                                        }
                                        // Counted after SetCustomerShippingAddresses so the total
                                        // reflects the flags still in place for this user.
                                        _ShippingAddressesToDelete += GetUserAddressesToDelete(InnerServicesHelper.Identity, entityResult.Data.Id);
                                    }
                                    
                                    if (importCustomerProductPrice)
                                    {
                                        // Family-level rules are imported before product-level
                                        // rules, and both positive counts are added to the same
                                        // total.
                                        IDataResult<int> result = PriceHelper.GetCustomerFamilyProductDiscountRule(BackgroundWorker, _progressCount, entityResult.Data, showStrikethroughPrices);
                                        if (result.IsError)
                                        {
                                            resultService.Add(result);
                                        }
                                        else if (result.Data > 0)
                                        {
                                            _updatedDiscountRulesCount += result.Data;
                                        }

                                        result = PriceHelper.GetCustomerProductDiscountRule(BackgroundWorker, _progressCount, entityResult.Data, showStrikethroughPrices);
                                        if (result.IsError)
                                        {
                                            resultService.Add(result);
                                        }
                                        else if (result.Data > 0)
                                        {
                                            _updatedDiscountRulesCount += result.Data;
                                        }
                                        // Counted after both rule imports so the total reflects
                                        // rules that remain to delete for this user.
                                        _DiscountRulesToDelete += PriceHelper.ProductApplicationService
                                        .GetUserDiscountRulesToDelete(InnerServicesHelper.Identity,entityResult.Data.Id);
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        resultService.Add(entityResult);
                    }

                    // Progress goes to the background worker when one is given, otherwise to the
                    // view events service when running tasks are displayed; both forms advance
                    // _progressCount.
                    if (BackgroundWorker != null)
                    {
                        // entityResult.Data may be null when the entity conversion failed.
                        BackgroundWorker.ReportProgress(_progressCount++, entityResult.Data != null ? entityResult.Data.Email : null);
                        // Cancellation is reported as an Ok result with a canceled message and
                        // stops the loop after the current row.
                        if (BackgroundWorker.CancellationPending)
                        {
                            ResultService l_Result = new ResultService(WSStatusCodes.Ok, SR.TaskCanceled);
                            resultService.Add(l_Result);
                            return false;
                        }
                    }
                    else if (displayRunningTasks && InnerServicesHelper.ViewEventsService != null)
                    {
                        // Example: on the third row of 120 the text reads 3/120.
                        InnerServicesHelper.ViewEventsService.ImportUserProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorSageMurano, "{0}/{1}".Format(_progressCount++, _dataCount));
                    }
                }
            }
            finally
            {
                // Releases the converted entities and the data table even when the loop returns
                // early or throws.
                ClassUtils.FreeAndNull(ref entityResults);
                l_DataTableEntity.Dispose();
                l_DataTableEntity = null;
            }

            return true;

        }
        /// <summary>
        /// Builds the summary with one line per nonzero counter in a fixed order, inserting a
        /// newline only when some earlier counter was nonzero. Example: imported 0, updated 3,
        /// discount rules 2 gives the updated line, a newline, then the discount rules line; when
        /// every counter is 0 the no-users message is returned instead.
        /// </summary>
        public string FormatResult()
        {
            if (_importedUsersCount == 0 && _updatedUsersCount == 0 && _updatedDiscountRulesCount == 0 && _updatedShippingAddresses == 0 && _usersWithUnmappedPrice == 0 && _DiscountRulesToDelete == 0 && _ShippingAddressesToDelete ==0)
                return Resources.SR.NoUsersImported.Format();
            string result = null;
            if (_importedUsersCount != 0)
            {
                // The imported count is shown against _dataCount, the total rows reported by the
                // connector.
                result = SR.UsersImported.Format(_importedUsersCount, _dataCount);
            }
            if (_updatedUsersCount != 0)
            {
                if (_importedUsersCount != 0)
                    result += "\n";

                result += Resources.SR.UsersUpdated.Format(_updatedUsersCount);
            }

            if (_updatedDiscountRulesCount != 0)
            {
                if (_importedUsersCount != 0 || _updatedUsersCount != 0)
                    result += "\n";

                result += Resources.SR.DiscountRulesUpdated.Format(_updatedDiscountRulesCount);
            }

            if (_DiscountRulesToDelete != 0 )
            {
                if (_importedUsersCount != 0 || _updatedUsersCount != 0 || _updatedDiscountRulesCount != 0)
                    result += "\n";

                result += Resources.SR.DiscountRulesToDelete.Format(_DiscountRulesToDelete);
            }

            if (_updatedShippingAddresses != 0)
            {
                if (_importedUsersCount != 0 || _updatedUsersCount != 0 || _updatedDiscountRulesCount != 0 || _DiscountRulesToDelete != 0)
                    result += "\n";

                result += Resources.SR.ShippingAddressesUpdated.Format(_updatedShippingAddresses);
            }

            if (_ShippingAddressesToDelete != 0)
            {
                if (_importedUsersCount != 0 || _updatedUsersCount != 0 || _updatedDiscountRulesCount != 0 || _DiscountRulesToDelete != 0 || _updatedShippingAddresses != 0)
                    result += "\n";

                result += Resources.SR.ShippingAdressesToDelete.Format(_ShippingAddressesToDelete);
            }
            if (_usersWithUnmappedPrice != 0)
            {
                if (_importedUsersCount != 0 || _updatedUsersCount != 0 || _updatedDiscountRulesCount != 0 || _DiscountRulesToDelete != 0 || _updatedShippingAddresses != 0 || _ShippingAddressesToDelete != 0)
                    result += "\n";

                result += Resources.SR.UsersWithUnmappedPrice.Format(_usersWithUnmappedPrice);
            }

            return result;
        }

    }
}
