/*
 * Turns stored orders into export files and then marks those orders as exported. The first Export
 * reads orders through OrderCRUDService and turns each one into a DataPlug entity or into flat CSV
 * rows. The CSV rows are built by CopyDataOrderToCSVOrderEntity, GetOrderDetails and
 * CopyDataOrderDetailToCSVOrderDetailEntity, all feeding the static _CSVOrderEntityList that
 * Export clears first and writes at the end. The second Export runs a mapping query into a
 * DataTable, drops rejected orders, saves the table with CsvReader and stamps orders and users
 * with direct SQL updates. Both overloads reset and fill the static _OrdersExported, which
 * FormatResult turns into the summary text, so all this state is shared by every caller of the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using OxConnectorEntity;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Builder;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.SqlMapping;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Valnetia.Framework.IO;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Ox.InternalConstants.Resources;


namespace Ox.ExcelConnector.Helpers
{
    /// <summary>
    /// All state lives in static fields, so the counter, the status text and the CSV row buffer
    /// hold whatever the most recent Export left in them.
    /// </summary>
    public static class ExportOrdersHelper
    {
        #region Variables

        /// <summary>
        /// Buffer of flat rows written by the CSV path of the first Export. It gets one entry per
        /// order when line items are excluded, otherwise one cloned entry per detail line. An order
        /// that has no detail lines while line items are included contributes no row at all.
        /// </summary>
        private static IList<CSVOrderEntity> _CSVOrderEntityList = new List<CSVOrderEntity>();

        /// <summary>
        /// Set for each order during gathering in the first Export, so after the loop it holds the
        /// text for the last order processed.
        /// </summary>
        private static string _dataToDisplay;
        public static string DataToDisplay
        {
            get
            {
                return _dataToDisplay;
            }
        }

        /// <summary>
        /// Count reported by FormatResult. The first Export sets it to the number of entities
        /// written, and the second increments it each time the order id changes between rows. Both
        /// set it to zero before work starts, the first only when an export connector is found.
        /// </summary>
        private static int _OrdersExported = 0;
        public static int OrdersExported
        {
            get
            {
                return _OrdersExported;
            }
            set
            {
                _OrdersExported = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Méthode permettant de retourner une chaine résultat nombre de commandes exportées
        /// </summary>
        /// <returns></returns>
        public static string FormatResult()
        {
            // Zero selects the fixed NoOrdersExported text; any other value, for example 3, is
            // passed as the argument of the OrdersExported format string.
            return (_OrdersExported != 0) ? STRUtils.Format(Resources.SR.OrdersExported, _OrdersExported) : Resources.SR.NoOrdersExported;
        }
        #region Methodes privees

        ///// Copie d'une instance de type DataOrder dans une instance de type CSVOrderEntity
        public static void CopyDataOrderToCSVOrderEntity(bool excludeLineItems, OrderDetailCRUDService orderDetailCRUDService, DataOrder dataOrder, CSVOrderEntity Order)
        {
            // Header fields are copied one by one, and several target names differ from their
            // source, such as OxId from ValnetiaId, UserOxID from UserID, PaymentMethodID from
            // PaymentTypeID, CurrencyCode from CurrencyISOCode and CampaignTrackingID from AffID,
            // so check both sides when adding a column.
            Order.UserEmail = dataOrder.Email;
            Order.OxId = dataOrder.ValnetiaId;
            Order.Date = dataOrder.OrderDate;
            Order.UserOxID = dataOrder.UserID;
            Order.BillingAddress = dataOrder.BillingAddress;
            Order.BillingAddressL1 = dataOrder.BillingAddressL1;
            Order.BillingAddressL2 = dataOrder.BillingAddressL2;
            Order.BillingAddressL3 = dataOrder.BillingAddressL3;
            Order.BillingAddressL4 = dataOrder.BillingAddressL4;

            Order.BillingAddressFloor = dataOrder.BillingAddressFloor;
            Order.BillingAddressBuilding = dataOrder.BillingAddressBuilding;
            Order.BillingAddressStreet = dataOrder.BillingAddressStreet;
            Order.BillingAddressOtherInfo = dataOrder.BillingAddressOtherInfo;

            Order.BillingFirstName = dataOrder.BillingFirstName;
            Order.BillingLastName = dataOrder.BillingLastName;
            Order.BillingCellPhone = dataOrder.BillingCellPhone;
            Order.BillingCity = dataOrder.BillingCity;
            Order.BillingCompany = dataOrder.BillingCompany;
            Order.BillingCountryISOCode = dataOrder.BillingCountryISOCode;
            Order.BillingCountryName = dataOrder.BillingCountryName;
            Order.BillingFax = dataOrder.BillingFax;
            Order.BillingPhone = dataOrder.BillingPhone;
            Order.BillingState = dataOrder.BillingState;
            Order.BillingStateName = dataOrder.BillingStateName;
            Order.BillingZipCode = dataOrder.BillingZipCode;
            Order.Language = dataOrder.Language;
            Order.PaymentStatusCode = dataOrder.PaymentStatusCode;
            Order.ProgressStateID = dataOrder.ProgressStateID;
            Order.PaymentStatusLastModifiedDate = dataOrder.PaymentStatusLastModified;
            Order.PaymentMethodID = dataOrder.PaymentTypeID;
            Order.PaymentMethodName = dataOrder.PaymentName;
            Order.PMProcessorCode = dataOrder.PMProcessorCode;
            Order.RemoteIPAddr = dataOrder.RemoteIPAddr;
            Order.SalesRepCode = dataOrder.SalesRepCode;
            Order.ShippingAddress = dataOrder.ShippingAddress;
            Order.ShippingAddressL1 = dataOrder.ShippingAddressL1;
            Order.ShippingAddressL2 = dataOrder.ShippingAddressL2;
            Order.ShippingAddressL3 = dataOrder.ShippingAddressL3;
            Order.ShippingAddressL4 = dataOrder.ShippingAddressL4;

            Order.ShippingAddressFloor = dataOrder.ShippingAddressFloor;
            Order.ShippingAddressBuilding = dataOrder.ShippingAddressBuilding;
            Order.ShippingAddressStreet = dataOrder.ShippingAddressStreet;
            Order.ShippingAddressOtherInfo = dataOrder.ShippingAddressOtherInfo;

            Order.ShippingCity = dataOrder.ShippingCity;
            Order.ShippingCompany = dataOrder.ShippingCompany;
            Order.ShippingCountryISOCode = dataOrder.ShippingCountryISOCode;
            Order.ShippingCountryName = dataOrder.ShippingCountryName;
            Order.ShippingFirstName = dataOrder.ShippingFirstName;
            Order.ShippingInfo = dataOrder.ShippingInfo;
            Order.ShippingLastName = dataOrder.ShippingLastName;
            Order.ShippingID = dataOrder.ShippingID;
            Order.ShippingMethodName = dataOrder.ShippingMethodName;
            Order.ShippingPhone = dataOrder.ShippingPhone;
            Order.ShippingState = dataOrder.ShippingState;
            Order.ShippingStateName = dataOrder.ShippingStateName;
            Order.ShippingZipCode = dataOrder.ShippingZipCode;
            Order.SpecialInstructions = dataOrder.SpecialInstructions;
            Order.VATIncluded = dataOrder.VATIncluded;
            Order.EcoTaxIncluded = dataOrder.EcotaxIncluded;
            Order.CompanyVATNumber = dataOrder.CompanyVATNumber;
            Order.LogisticsServiceProviderAccess = dataOrder.LogisticsServiceProviderAccess;
            Order.LogisticsServiceProviderInstructions = dataOrder.LogisticsServiceProviderInstructions;
            // montants totaux de lignes  non remisés
            Order.SubTotalNet = dataOrder.SubTotalGrossLines;
            // montants totaux de lignes remisés
            Order.SubTotalNetDiscounted = dataOrder.SubTotalNetLines;
            Order.GlobalDiscountRate = dataOrder.GlobalDiscountRate;
            Order.GlobalDiscountAmount = dataOrder.GlobalDiscountAmount;
            Order.SubTotalVAT = dataOrder.SubTotalVAT;
            Order.ShippingTaxRate = dataOrder.ShippingTaxRate;
            Order.ShippingPriceTaxExcl = dataOrder.ShippingPriceTaxExcl;
            Order.ShippingPriceTaxIncl = dataOrder.ShippingPriceTaxIncl;
            Order.ShippingVATAmount = dataOrder.ShippingVATAmount;
            Order.EcoTaxAmountTaxIncl = dataOrder.EcoTaxAmountTaxIncl;
            Order.NetAmountDue = dataOrder.NetAmountDue;
            Order.TotalWeight = dataOrder.TotalWeight;
            Order.CartCoupon = dataOrder.CartCoupon;
            Order.InternalNote = dataOrder.InternalNote;
            Order.InvoiceDate = dataOrder.InvoiceDate;
            Order.InvoiceID = dataOrder.InvoiceID;
            Order.InvoiceFileName = dataOrder.InvoiceFileName;
            Order.FollowUp = dataOrder.FollowUp;
            Order.FiscalCode = dataOrder.FiscalCode;
            Order.BillingTitle = dataOrder.BillingTitle;
            Order.ShippingTitle = dataOrder.ShippingTitle;
            Order.TrackingNumber = dataOrder.TrackingNumber;
            Order.TrackingNumberReturn = dataOrder.TrackingNumberReturn;
            Order.TransportName = dataOrder.TransportName;
            Order.TrackingUrl = dataOrder.TrackingUrl;
            Order.SourceOrderID = dataOrder.SourceOrderID;
            Order.SourceTypeID = dataOrder.SourceTypeID;
            Order.CurrencyCode = dataOrder.CurrencyISOCode;
            Order.ShippingProcessorCode = dataOrder.ShippingProcessorCode;
            Order.ShippingParam1 = dataOrder.ShippingParam1;
            Order.ShippingParam2 = dataOrder.ShippingParam2;
            Order.ShippingID = dataOrder.ShippingID;
            Order.PointOfSales = dataOrder.PointOfSales;
            Order.DateOfDelivery = dataOrder.DateOfDelivery;
            Order.DateOfPicking = dataOrder.DateOfPicking;
            Order.Shipped = dataOrder.Shipped;
            Order.CustomFieldDate = dataOrder.CustomFieldDate;
            Order.CustomFieldNumeric1 = dataOrder.CustomFieldNumeric1;
            Order.CustomFieldNumeric2 = dataOrder.CustomFieldNumeric2;
            Order.CustomFieldText1 = dataOrder.CustomFieldText1;
            Order.CustomFieldText2 = dataOrder.CustomFieldText2;
            Order.CustomFieldText3 = dataOrder.CustomFieldText3;
            Order.CustomFieldText4 = dataOrder.CustomFieldText4;
            Order.ShippingUserAddressID = dataOrder.ShippingUserAddressID;
            // The label comes from ShippingAddrLabel, not from a property with the target's name.
            Order.ShippingUserAddressLabel = dataOrder.ShippingAddrLabel;
            Order.PaymentFeesTaxExc = dataOrder.PaymentFeesTaxExc;
            Order.PaymentFeesTaxInc = dataOrder.PaymentFeesTaxInc;
            Order.PaymentFeesTaxRate = dataOrder.PaymentFeesTaxRate;
            Order.PaymentFeesVATAmount = dataOrder.PaymentFeesVATAmount;
            Order.CashOnDelivery = dataOrder.CashOnDelivery;
            Order.PMPTransactionID = dataOrder.PMPTransactionID;
            Order.LoyaltyPointsEarned = dataOrder.LoyaltyPointsEarned;
            Order.LoyaltyPointsUsed = dataOrder.LoyaltyPointsUsed;
            Order.ShippingParam2 = dataOrder.ShippingParam2;
            Order.ShippingParam3 = dataOrder.ShippingParam3;
            Order.AmountTaxesVATExc = dataOrder.AmountTaxesVATExc;
            Order.AmountTaxesVATInc = dataOrder.AmountTaxesVATInc;
            Order.AmountTaxesVATAmount = dataOrder.AmountTaxesVATAmount;
            Order.ShippingTaxFormula = dataOrder.ShippingTaxFormula;
            Order.ShippingAmountTaxList = dataOrder.ShippingAmountTaxList;
            Order.PMTFeesTaxFormula = dataOrder.PMTFeesTaxFormula;
            Order.PMTFeesAmountTaxList = dataOrder.PMTFeesAmountTaxList;
            Order.OrderFlags = dataOrder.OrderFlags;
            // The campaign tracking column is fed from the order's AffID.
            Order.CampaignTrackingID = dataOrder.AffID;
            Order.UserTypology = dataOrder.UserTypology;
            Order.LegalForm = dataOrder.LegalForm;
            Order.NAFCode = dataOrder.NAFCode;
            Order.CustomerCode = dataOrder.CustomerCode;
            Order.Comment = dataOrder.Comment;
            Order.Gift = dataOrder.Gift;
            Order.GiftMessage = dataOrder.GiftMessage;


            // With line items the header object itself is never added: GetOrderDetails adds one
            // clone per detail, so an order with three lines yields three rows sharing these
            // header values. Without line items this same object is added as the single row.
            if (!excludeLineItems)
                GetOrderDetails(orderDetailCRUDService, dataOrder, Order);
            else _CSVOrderEntityList.Add(Order);
        }

        /// <summary>
        /// Expects a row already carrying the header values; the detail columns are written over it
        /// and the row is appended to the shared buffer, which is the only place detail rows enter
        /// it.
        /// </summary>
        public static void CopyDataOrderDetailToCSVOrderDetailEntity(DataOrderDetail dataOrderDetail, CSVOrderEntity order)
        {
            order.OrderDetailsItemOxID = dataOrderDetail.ItemOxID;
            order.OrderDetailsDiscountRate = dataOrderDetail.DiscountRate;
            order.OrderDetailsEcoTaxValueTaxIncl = dataOrderDetail.EcotaxValueTaxIncl;
            order.OrderDetailsItemSKU = dataOrderDetail.ItemSKU;
            order.OrderDetailsNetAmount = dataOrderDetail.NetAmount;
            order.OrderDetailsVATAmount = dataOrderDetail.VATAmount;
            order.OrderDetailsGrossAmount = dataOrderDetail.GrossAmount;
            order.OrderDetailsItemName = dataOrderDetail.ItemName;

            order.OrderDetailsOption1Name = dataOrderDetail.OptionName1;
            order.OrderDetailsOption1Value = dataOrderDetail.OptionValue1;
            order.OrderDetailsOption2Name = dataOrderDetail.OptionName2;
            order.OrderDetailsOption2Value = dataOrderDetail.OptionValue2;
            order.OrderDetailsOption3Name = dataOrderDetail.OptionName3;
            order.OrderDetailsOption3Value = dataOrderDetail.OptionValue3;
            order.OrderDetailsGrossPrice = dataOrderDetail.GrossPrice;
            order.OrderDetailsAttributeTextName = dataOrderDetail.AttributeTextName;
            order.OrderDetailsAttributeTextValue = dataOrderDetail.AttributeTextValue;
            order.OrderDetailsAttribute1Name = dataOrderDetail.Attribute1Name;
            order.OrderDetailsAttribute1Value = dataOrderDetail.Attribute1Value;
            order.OrderDetailsAttribute2Name = dataOrderDetail.Attribute2Name;
            order.OrderDetailsAttribute2Value = dataOrderDetail.Attribute2Value;
            order.OrderDetailsNetPrice = dataOrderDetail.NetPrice;
            order.OrderDetailsQuantity = dataOrderDetail.Quantity;
            order.OrderDetailsItemSKUOriginal = dataOrderDetail.ItemSKUOriginal;
            order.OrderDetailsTaxRate = dataOrderDetail.TaxRate;
            order.OrderDetailsDiscountCoupon = dataOrderDetail.DiscountCoupon;
            // The offered flag comes from the detail's Free property.
            order.OrderDetailsOffered = dataOrderDetail.Free;
            order.OrderDetailsPackagingQty = dataOrderDetail.PackagingQty;
            order.OrderDetailsPackagingName = dataOrderDetail.PackagingName;
            order.OrderDetailsLinkedTo = dataOrderDetail.LinkedTo;
            order.OrderDetailsTaxFormula = dataOrderDetail.TaxFormula;
            order.OrderDetailsAmountTaxList = dataOrderDetail.AmountTaxList;
            order.OrderDetailsItemDeliveryDate = dataOrderDetail.ItemDeliveryDate;
            order.OrderDetailsDimensionHeight = dataOrderDetail.DimensionHeight;
            order.OrderDetailsDimensionLength = dataOrderDetail.DimensionLength;
            order.OrderDetailsDimensionWidth = dataOrderDetail.DimensionWidth;
            order.OrderDetailsWeight = dataOrderDetail.Weight;
            // Appending here, rather than in the caller, means every detail row reaches the buffer
            // as soon as it is filled.
            _CSVOrderEntityList.Add(order);
        }

        #region Format Order
        /// <summary>
        /// Creates one cloned row per detail of the order, matched on ValnetiaID. The detail list
        /// is disposed even if copying throws.
        /// </summary>
        public static void GetOrderDetails(OrderDetailCRUDService orderDetailCRUDService, IDataOrder dataOrder, CSVOrderEntity orderEntity)
        {

            // Details are matched by an equality on ValnetiaID with the order's id; the expression
            // is disposed when the using block ends, after the select has run.
            using (ITCEqualExpression predicate = new ITCEqualExpression("ValnetiaID", dataOrder.ValnetiaId))
            {
                IList<IDataOrderDetail> dataOrderDetails = orderDetailCRUDService.Select(InnerServicesHelper.Identity,
                                                                                                                predicate);
                try
                {
                    // Lecture des détails de la commande
                    foreach (DataOrderDetail dataOrderDetail in dataOrderDetails)
                    {
                        // A fresh clone per detail is needed because
                        // CopyDataOrderDetailToCSVOrderDetailEntity overwrites the detail columns
                        // and stores the object; reusing one instance would fill the buffer with
                        // the same row repeated, all showing the last detail.
                        CSVOrderEntity newOrderDetailEntity = (CSVOrderEntity)orderEntity.Clone();
                        CopyDataOrderDetailToCSVOrderDetailEntity(dataOrderDetail, newOrderDetailEntity);
                    }
                }
                finally
                {
                    CollectionUtils.DisposeAll(dataOrderDetails);
                }
            };

        }


        #endregion

        #endregion

        #region Methodes publiques
        /// <summary>
        /// Exports orders to a file in the format implied by the file name. XML goes through
        /// DataPlug entities, any other format goes through the flat CSV rows. Each order is
        /// stamped and saved once the file holding it is written, so a failed write leaves it for
        /// the next export.
        /// </summary>
        public static IList<IResult> Export(string fileName, FileStream fileStream, IOxBackgroundWorker BackgroundWorker, bool all, IITCCritere Predicates, bool excludeLineItems, IList<IResult> resultService, bool scheduler)
        {
            // When no connector is returned, everything below is skipped except the buffer clear:
            // no orders are read, _OrdersExported keeps its old value, the passed stream is not
            // closed and an empty list is returned.
            IOxExportFormatConnector exportExcelConnector = ExcelConnectorHelper.GetExportExcelConnector();
            // Holds only errors, the cancellation notice and, in scheduler mode, the summary; a
            // successful run outside scheduler mode returns it empty.
            IList<IResult> result = new List<IResult>();
            IList<IDataOrder> dataOrders = null;
            DataPlugOrderEntity[] orderEntities = null;
            IList<DataPlugOrderEntity> orderEntityList = new List<DataPlugOrderEntity>();
            CSVOrderEntity[] CSVOrderEntities = null;
            // Orders that were fully converted, kept so they can be updated only after the file is
            // written.
            IList<IDataOrder> gatheredOrders = new List<IDataOrder>();

            // One detail service serves every order of the CSV path and is disposed when the
            // export ends.
            using (OrderDetailCRUDService orderDetailCRUDService = new OrderDetailCRUDService())
            {
                #region Export
                // Cleared first so rows left by an earlier call never reach this file.
                _CSVOrderEntityList.Clear();
                if (exportExcelConnector != null)
                {
                    _OrdersExported = 0;
                    try
                    {
                        using (OrderCRUDService orderCRUDService = new OrderCRUDService())
                        {
                            // Dans quelques cas, le prédicat peut être vide. On récuprère les commandes non exportées ou ne pas utiliser le prédicat dans le cas de l'action automatique
                            IITCCritere predicat = (Predicates == null) ? ((all) ? null : new ITCNullExpression("ExportDate")) : Predicates;
                            dataOrders = orderCRUDService.Select(InnerServicesHelper.Identity, predicat);

                            // When this check fails nothing is written or updated, but the finally
                            // block below still closes the stream and disposes the selection.
                            if(CollectionUtils.IsElementListe(dataOrders))
                            {
                                int order = 0;
                                // In scheduler mode the passed stream is replaced by one opened on
                                // fileName with FileMode.Create, which truncates an existing file.
                                // If opening fails, the error is returned and the finally block
                                // closes the original stream argument.
                                if (scheduler)
                                {
                                    IDataResult<FileStream> fileStream2 = OxFileUtils.GetFileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                                    if (fileStream2.IsError)
                                    {
                                        result.Add(fileStream2);
                                        return result;
                                    };
                                    fileStream = fileStream2.Data;
                                }
                                // The format is taken from the file name; only a format named
                                // "xml" uses the DataPlug entities, any other goes through the
                                // flat rows.
                                IExportFormatType exportFormatType =
                              exportExcelConnector.GetExportFormatByFileName(fileName);
                                #region Collectionner les commandes
                                foreach (DataOrder dataOrder in dataOrders)
                                {
                                    // The status text gives the order id and its formatted date;
                                    // OrderDate.Value throws for an order with no date, which ends
                                    // the export in the catch below.
                                    _dataToDisplay = STRUtils.Format(Resources.SR.OrderExport,
                                                                            dataOrder.ValnetiaId.ToString(),
                                                                            IxdeNia.Sys.Utils.DateUtils.DateTimeToString(dataOrder.OrderDate.Value));

                                    // The order is stamped in memory here and saved by the Update
                                    // below, once the file holding it is written.
                                    dataOrder.ExportDate = DateTime.Now;
                                    // The export id is simply the order's id as a string.
                                    dataOrder.ExportID = dataOrder.ValnetiaId.ToString();

                                    if (exportFormatType.Name == "xml")
                                    {
                                        using (DataPlugOrderEntity orderEntity = new DataPlugOrderEntity())
                                        {
                                            // Header, details and taxes are copied by
                                            // OrderApplicationService. The xml flag passed to its
                                            // GetOrderDetails is always true here, and tax details
                                            // are copied even when line items are excluded.
                                            Ox.WinApplicationServices.Services.OrderApplicationService.CopyDataOrderToOrderEntity(dataOrder, orderEntity);
                                            if (!excludeLineItems)
                                                Ox.WinApplicationServices.Services.OrderApplicationService.GetOrderDetails(InnerServicesHelper.Identity,
                                                                                                               dataOrder, orderEntity,
                                                                                                               exportFormatType.Name == "xml");
                                            Ox.WinApplicationServices.Services.OrderApplicationService.GetOrderTaxDetails(
                                                InnerServicesHelper.Identity, dataOrder, orderEntity);
                                            orderEntityList.Add(orderEntity);
                                        }
                                    }
                                    else
                                    {
                                        using (CSVOrderEntity orderEntity = new CSVOrderEntity())
                                        {
                                            // Rows are added to the shared buffer inside this
                                            // call, either the header itself or its per-detail
                                            // clones.
                                            CopyDataOrderToCSVOrderEntity(excludeLineItems, orderDetailCRUDService, dataOrder, orderEntity);

                                        }
                                    }
                                    // An order is gathered only after its conversion returns, so
                                    // an exception during conversion leaves every order unstamped.
                                    gatheredOrders.Add(dataOrder);
                                    //BackgroundWorker maj avancement du traitement dans Ox
                                    if (BackgroundWorker != null)
                                    {
                                        // Progress is the 1-based count of orders processed. A
                                        // pending cancellation stops gathering, yet the orders
                                        // gathered so far are still written and stamped; the
                                        // cancellation notice is added only after the updates.
                                        BackgroundWorker.ReportProgress(++order);

                                        if (BackgroundWorker.CancellationPending)
                                            break;
                                    }
                                }
                                #endregion

                                #region Exporter les commandes
                                // The counter is reused as the array index, so after filling it
                                // equals the number of entities written; in the CSV path that is
                                // rows, not orders, so two orders of three lines each give 6.
                                order = 0;
                                if (exportFormatType.Name == "xml")
                                {

                                    // The connector takes an array, so the collected entities are
                                    // copied into one sized to the list.
                                    orderEntities = new DataPlugOrderEntity[orderEntityList.Count];


                                    foreach (DataPlugOrderEntity order1 in orderEntityList)
                                    {
                                        orderEntities[order++] = order1;
                                    }
                                    IResult resultExport = exportExcelConnector.ExportToFile(orderEntities, fileStream, exportFormatType);

                                    // On a failed write the error is returned before any update,
                                    // so no order in this batch is stamped.
                                    if (!resultExport.IsError)
                                        _OrdersExported = order;
                                    else
                                    {
                                        result.Add(resultExport);
                                        return result;
                                    }
                                }
                                else
                                {
                                    CSVOrderEntities = new CSVOrderEntity[_CSVOrderEntityList.Count];
                                    foreach (CSVOrderEntity order1 in _CSVOrderEntityList)
                                    {
                                        CSVOrderEntities[order++] = order1;
                                    }
                                    // Writes every buffered row in the order it was added, header
                                    // values repeated on each detail row.
                                    IResult resultExport = exportExcelConnector.ExportToFile(CSVOrderEntities, fileStream, exportFormatType);
                                    if (!resultExport.IsError)
                                        _OrdersExported = order;
                                    else
                                    {
                                        result.Add(resultExport);
                                        return result;
                                    }
                                };
                                #endregion
                                // Each order gathered, which the file holds, is marked as exported
                                // in the database once it is written, so a failure before leaves it
                                // for the next export. The first failing update ends the export; orders already
                                // updated keep their ExportDate.
                                foreach (DataOrder dataOrder in gatheredOrders)
                                {
                                    // Persists the ExportDate and ExportID set on the order during
                                    // gathering.
                                    IDataResult<int> updateReport = orderCRUDService.Update(dataOrder);
                                    if (updateReport.IsError)
                                    {
                                        result.Add(updateReport);
                                        return result;
                                    }
                                }
                                // Checked after the updates, so a cancelled run has already
                                // stamped the orders it wrote; the cancel is reported with code
                                // 200.
                                if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
                                {
                                    ResultService resultService2 = new ResultService(200, Resources.SR.TaskCanceled);
                                    result.Add(resultService2);
                                    return result;
                                }
                            }
                            #region finally
                        }

                    }
                    catch (Exception ex)
                    {
                        // The exception becomes an error result; returning here still runs the
                        // finally block.
                        result.Add(ResultServiceHelper.NewError(OxErrorHelper.GetMessageException(ex, true)));
                        return result;
                    }
                    finally
                    {
                        // Closes whichever stream is current, the caller's or the one opened in
                        // scheduler mode, on every path that reaches this block.
                        if (fileStream != null)
                            fileStream.Close();
                        // Added even after an error, so a scheduler result may hold an error
                        // followed by the summary; a failure before the write leaves
                        // _OrdersExported at zero and the summary reads NoOrdersExported.
                        if (scheduler)
                            result.Add(ResultServiceHelper.NewResultOK(FormatResult()));
                        // Disposes the selected orders, which include every gathered order, so
                        // they must not be used after this point.
                        CollectionUtils.DisposeAll(dataOrders);
                        // The order view is refreshed only when a script targeting orders is
                        // active for the current account.
                        if (ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Orders, InnerServicesHelper.Identity.AccountId))
                            ViewEventsServiceHelper.RefreshOrder(); 
                    }

                    #endregion
                }
                #endregion finally
                return result;
            }


        }

        /// <summary>
        /// Builds the accounting CSV from the mapping query in the configured schema file. The
        /// query is always restricted to the current account's sales orders and, by default, to
        /// orders not yet exported. Orders with a product lacking its first variation are dropped with a warning.
        /// </summary>
        public static IList<IResult> Export(string fileName, IOxBackgroundWorker BackgroundWorker, bool all, IITCCritere Predicates)
        {
            // This overload builds its own result list and returns it; unlike the first, it has no
            // early exit for a missing connector.
            IList<IResult> resultService = new List<IResult>();
            // Read once so the progress display choice stays fixed for the whole loop.
            bool isDisplayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks(); 
            _OrdersExported = 0;

            IITCCritere predicat;
            IITCCritere predicatAccount;
            ITCSQLCommande ExportSQLCommand;
            // Same three cases as the first overload, but the null test names the Orders table
            // because the mapping query may join others.
            IITCCritere predicatTemp = (Predicates == null) ? ((all) ? null : new ITCNullExpressionBuilder("Orders", "ExportDate")) : Predicates;
            // The order mapping's query reads quotations too: only the account's sales orders are taken.
            predicatAccount = new ITCAndJunction(new ITCEqualExpressionBuilder("Orders", "AccountsId", InnerServicesHelper.Identity.AccountId), new ITCEqualExpressionBuilder("Orders", "DocType", (int)Ox.InternalConstants.Enum.DocType.Order));
            if (predicatTemp != null)
                predicat = predicatTemp;
            else
                predicat = null;
            // Without a caller filter the account restriction applies alone; otherwise both are
            // joined with AND.
            if (predicat == null)
                predicat = predicatAccount;
            else
                predicat = new ITCAndJunction(new[] { predicat, predicatAccount });
            // The query text is read from the XML mapping file named in the settings on every
            // call, so changes to that file take effect at the next export.
            ExportSQLCommand = new ITCSQLCommande(
                SerializationUtils.LoadObjectXML<MappingDefinition>(
                    InnerServicesHelper.SageFacturaPlusSettings.OrderSchemaFile).Query, CommandType.Text, ITCTypeRequete.tr_Select);
            ExportSQLCommand.Predicate = predicat;
            // The mapping query must expose dProduct, dVariation1 and dVariation2, plus ValnetiaId
            // and UserId used below. Rows are sorted by product, not grouped by order.
            ExportSQLCommand.OrderBy = "dProduct, dVariation1, dVariation2";

            // Every statement gets a new driver; the reader is disposed once its rows are loaded
            // into the table.
            using (IDataReader dataReader = ITCManagerDriver.ExecuteReader(DataHelper.NewITCManagerDriver(null), ExportSQLCommand))
            {
                DataTable table = new DataTable();
                int totalRecords = 0;
                table.Load(dataReader);
                // An empty result gives an OK message and no file, and no order or user is
                // updated.
                if (table.Rows.Count == 0)
                {
                    resultService.Add(ResultServiceHelper.NewResultOK(Resources.SR.NoOrdersExported));
                }
                else
                {

                    // Number of distinct orders in the result, for example rows for orders 5, 5
                    // and 7 give 2; it is the total shown in progress and compared with
                    // _OrdersExported at the end.
                    totalRecords = table.DefaultView.ToTable(true, new[] { "ValnetiaId" }).Rows.Count;

                    // Starts at 0, so the first row counts as a new order unless its ValnetiaId is
                    // 0.
                    int orderId = 0;
                    int recordCount = 0;

                    foreach (DataRow row in table.Rows)
                    {
                        // Rows loaded from a reader are Unchanged, so Delete only marks them
                        // Deleted and they stay in Rows until AcceptChanges; that keeps this
                        // enumeration valid and is why marked rows are skipped here.
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // A row whose first column is set but whose dVariation1 is null
                            // rejects the whole order. Every row with that ValnetiaId is deleted,
                            // so none of its lines reach the file, and the order is not stamped.
                            if (row[0] != DBNull.Value && row["dVariation1"] == DBNull.Value)
                            {
                                resultService.Add(ResultServiceHelper.FormatNewWarning(string.Format(Resources.SR.ProductOptionIsMissing, row["dProduct"])));
                                // The filter reads, for example, "ValnetiaId = 42" and marks every
                                // row of that order, including rows already passed, which may
                                // already have been counted.
                                foreach (DataRow dRow in table.Select(string.Format("ValnetiaId = {0}", row["ValnetiaId"])))
                                    dRow.Delete();

                            }
                            else
                            {
                                // Orders are counted on a change of ValnetiaId from the previous
                                // row. Because the rows are sorted by product, the rows of one
                                // order need not be adjacent, so one order can be counted more
                                // than once.
                                if (orderId != (int)row["ValnetiaId"])
                                    _OrdersExported++;
                            }

                            // The row state is tested first because reading a column of a deleted
                            // row throws, and the rejected row itself was just deleted.
                            if (row.RowState != DataRowState.Deleted && orderId != (int)row["ValnetiaId"])
                            {
                                orderId = (int)row["ValnetiaId"];
                                recordCount++;
                            }


                            // A cancel returns before the file is saved or any update runs, so
                            // nothing is written or stamped.
                            if (BackgroundWorker != null)
                            {
                                BackgroundWorker.ReportProgress(recordCount);
                                if (BackgroundWorker.CancellationPending)
                                {
                                    resultService.Add(new ResultService(200, Resources.SR.TaskCanceled));
                                    return resultService;
                                };
                            }
                            else if (isDisplayRunningTasks && InnerServicesHelper.ViewEventsService != null)
                            {
                                // Without a worker, progress goes to the view service as text such
                                // as "3/10" when running tasks are displayed.
                                InnerServicesHelper.ViewEventsService.ExportOrderProcessOnProgress(SR.ConnectorOpenScript, STRUtils.Format("{0}/{1}", recordCount++, totalRecords));
                            }
                        }
                    }

                    // The first three query columns, including the one tested as row[0], are kept
                    // out of the file. ValnetiaId and UserId are still read below, so they must
                    // not be among those three.
                    table.Columns.RemoveAt(0);
                    table.Columns.RemoveAt(0);
                    table.Columns.RemoveAt(0);
                    // Commits the deletions so rejected orders reach neither the file nor the
                    // updates below.
                    table.AcceptChanges();
                    // The file is saved only when rows remain, using the encoding from the
                    // settings.
                    if (table.Rows.Count > 0)
                        CsvReader.Save(table, fileName, InnerServicesHelper.SageFacturaPlusSettings.FileEncoding);
                    // Only the rows the file holds, once it is written, stamp their order, so a
                    // cancel or an order rejected on a later line leaves it for the next export.
                    // This runs once per row, so an order with several lines is stamped several
                    // times.
                    foreach (DataRow row in table.Rows)
                    {
                        // The stamp uses the database server's getdate(), restricted to the order
                        // of this row.
                        ITCSQLCommande ExportSQLCommande = new ITCSQLCommande("UPDATE ORDERS SET ExportDate = getdate()", CommandType.Text, ITCTypeRequete.tr_Update);
                        ExportSQLCommande.Predicate = new ITCEqualExpressionBuilder("Orders", "ValnetiaID", row["ValnetiaId"]);
                        ITCManagerDriver.ExecuteNonQuery(DataHelper.NewITCManagerDriver(null), ExportSQLCommande);

                        // Each row also sets EXTERNALID to -1 on the user whose ValnetiaID equals
                        // the row's UserId.
                        ExportSQLCommande = new ITCSQLCommande("UPDATE USERS SET EXTERNALID = -1 ", CommandType.Text, ITCTypeRequete.tr_Update);
                        ExportSQLCommande.Predicate = new ITCEqualExpressionBuilder("Users", "ValnetiaID", row["UserId"]);
                        ITCManagerDriver.ExecuteNonQuery(DataHelper.NewITCManagerDriver(null), ExportSQLCommande);
                    }

                    // Equal counts give an OK result; otherwise two warnings follow. For example,
                    // three orders with one rejected on its first row give 2 against 3, so the
                    // warnings report 2 and ask for the file to be checked.
                    if (_OrdersExported == totalRecords)
                        resultService.Add(ResultServiceHelper.NewResultOK(String.Format(Resources.SR.OrdersExported, totalRecords)));
                    else
                    {
                        resultService.Add(ResultServiceHelper.NewWarning(String.Format(Resources.SR.OrdersExported, _OrdersExported)));
                        resultService.Add(ResultServiceHelper.NewWarning(Resources.SR.ExportFileCheck));
                    }
                }
                // Disposed on the normal path; the cancel path returns before reaching it.
                table.Dispose();
            }
            return resultService;
        }

        #endregion
        #endregion
    }
}
