/*
 * Downloads orders from a remote order service into the local store, counting them, timing the
 * remote calls and reporting progress. DownloadOrders is the entry point: when multi-instance mode
 * is on it takes a per-account lock file, creates the mapping and CRUD services held in fields,
 * and then either builds list queries from the account's download settings or processes a list the
 * caller passes in. OrderListCount fetches one list and adjusts the expected order count.
 * DownloadProcessOrders sends each id to DownloadOrder, which fetches the order details, adds or
 * updates the local order, and calls the Import helpers for users, mappings and products. Those
 * helpers use the service fields that DownloadOrders creates and releases around the run. The
 * counters and the accumulated remote time feed FormatResult, whose summary is added to the
 * results in a finally block.
 */
using System;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;
using System.Collections.Generic;
using IxdeNia.Sys.ComposantModel;
using Ox.WinCRUDServices.Services;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.WinCRUDServices;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using Ox.WinApplicationServices.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.WinApplicationServices.Helper;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonApplicationServices.Helper;
using Ox.ProxyApplicationServices.Services;
using Ox.InternalConstants.Enum;
using System.IO;
using Ox.Sys.ModelException;
namespace Ox.WinApplicationServices.Scheduling
{
		public sealed class DownloadingData:OxObject
		{
				/// <summary>
				/// Expected number of orders for the run. OrderListCount adds each list's length
				/// and subtracts the orders already exported locally. DownloadOrder divides by it
				/// for percentage progress, and DownloadProcessOrders does nothing while it is
				/// zero.
				/// </summary>
				private Int32 _ordersCount = 0;
				private Int32 _downloadedOrdersCount = 0;
				private Int32 _downloadedOrderLinesCount = 0;
				/// <summary>
				/// One-based progress counter, incremented once per processed order.
				/// InitProgressCount resets it, and so does the start of a settings-driven run.
				/// </summary>
				private Int32 _progressCount = 1;
				/// <summary>
				/// Scratch timestamps shared by every timed remote call. Their difference is added
				/// to _downloadTime, so overlapping calls on one instance would mix up the
				/// measurements.
				/// </summary>
				private DateTime startDateTime = DateTime.Now;
				private DateTime endDateTime = DateTime.Now;
				/// <summary>
				/// Bracket the whole DownloadOrders run. FormatResult turns them into the
				/// process-duration line.
				/// </summary>
				private DateTime _processStart;
				private DateTime _processEnd;
				/// <summary>
				/// Total seconds spent waiting on remote calls only (lists, orders, users,
				/// products). Local work is not included. For example, calls of 0.4 s and 1.1 s
				/// give 1.5.
				/// </summary>
				private Double _downloadTime = 0;
				/// <summary>
				/// Text describing the order currently being added or updated. It is overwritten
				/// before each one.
				/// </summary>
				private String _dataToDisplay;
				private SettingDownloadOrders _settingDownloadOrders = null;

				/// <summary>
				/// One slot per list query in a settings-driven run, holding that query's result.
				/// </summary>
				private IDataResult<IOrderListEntity>[] orderListResultArray;
				/// <summary>
				/// These four services live as long as the instance. The twelve fields below are
				/// created at the start of each DownloadOrders run and freed at its end.
				/// </summary>
				private ProxyOrderV2ApplicationService _ProxyOrderV2ApplicationService = new ProxyOrderV2ApplicationService();
				private ProxyOrderApplicationService _ProxyOrderApplicationService = new ProxyOrderApplicationService();
				private OrderCRUDService _ServiceOrderCrudService = new OrderCRUDService();
				private OrderApplicationService _OrderApplicationService = new OrderApplicationService();
				private ProductApplicationService _productApplicationService;
				private ProductCRUDService _productCRUDService;
				private MappingPaymentMethodApplicationService _mappingPaymentMethodApplicationService;
				private MappingTitleApplicationService _mappingTitleApplicationService;
				private MappingCountryApplicationService _mappingCountryApplicationService;
				private ShippingTypeApplicationService _shippingTypeApplicationService;
				private MappingLanguageApplicationService _mappingLanguageApplicationService;
				private UserCRUDService _userCRUDService;
				private UserApplicationService _userApplicationService;
				private OrderSourceTypeApplicationService _orderSourceTypeApplicationService;
				private PaymentTypeApplicationService _paymentTypeApplicationService;
				private PaymentModelApplicationService _paymentModelApplicationService;

				private Boolean _DisplayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks();
				/// <summary>
				/// When true, orders are only fetched and checked for email and VAT warnings, and
				/// no local orders are written. OrderListCount also keeps the raw count, with no
				/// already-exported adjustment.
				/// </summary>
				public Boolean _CheckData = DataApplicationHelper.CheckData();

				public DownloadingData() : base()
				{
				}

				public Double DownloadTime { get { return _downloadTime; } }
				public String DataToDisplay { get { return _dataToDisplay; } }
				public Int32 OrdersCount { get { return _ordersCount; } set { _ordersCount = value; } }

				/// <summary>
				/// Resets the downloaded counters and the remote time. The expected count and the
				/// progress counter are left as they are.
				/// </summary>
				public void InitDownloadedOrdersCount()
				{
						_downloadedOrdersCount = _downloadedOrderLinesCount = 0;
						_downloadTime = 0;
				}

				public void InitProgressCount()
				{
						_progressCount = 1;
				}

				public Int32 DownloadedOrdersCount { get { return _downloadedOrdersCount; } }
				public Int32 DownloadedOrderLinesCount { get { return _downloadedOrderLinesCount; } }

				/// <summary>
				/// Fetches one order list, adds its duration to _downloadTime and grows
				/// _ordersCount. Because the count is added to rather than replaced, several list
				/// queries sum up. Example: 10 ids, 3 of them already exported locally, gives +7.
				/// The result is returned unchanged.
				/// </summary>
				public IDataResult<IOrderListEntity> OrderListCount(IOxBackgroundWorker backgroundWorker, IOrderListEntity listOrderEntity)
				{
					using (ProxyOrderApplicationService orderApplicationService = new ProxyOrderApplicationService())
					{
						startDateTime = DateTime.Now;
						IDataResult<IOrderListEntity> result = orderApplicationService.OrderGetList(OxSecurityPrincipal.Principal.Identity, listOrderEntity);
						endDateTime = DateTime.Now;
						_downloadTime += (endDateTime - startDateTime).TotalSeconds;
						if (result.IsOk)
						{
								this._ordersCount += result.Data.OrderList.Length;
								// Check mode returns before the local export lookups, so every
								// listed order is counted.
								if (_CheckData)
										return result;
								using (OrderCRUDService dataOrderCRUDService = new OrderCRUDService())
								{
									foreach (IOrderIdEntity orderIdEntity in result.Data.OrderList)
									{
										using (IITCCritere critereIsExportOrderID = new ITCEqualExpression("ValnetiaID", orderIdEntity.OxId))
										{
											IList<IDataOrder> dataOrders = dataOrderCRUDService.Select(OxSecurityPrincipal.Principal.Identity, critereIsExportOrderID);
											// An order counts as already exported when a local row
											// with its id exists and the first such row has a
											// non-empty ExportID or an ExportDate.
											if (CollectionUtils.IsElementListe(dataOrders) && (!STRUtils.IsNullOrEmpty(((DataOrder)dataOrders[0]).ExportID) || ((DataOrder)dataOrders[0]).ExportDate.HasValue))
											{
												this._ordersCount -= 1;
											}
										}
									}
								}
						}
						return result;
					}
				}

				/// <summary>
				/// Linear search that compares OxId values. A null list gives false.
				/// </summary>
				private bool CheckOrderIdAvailabiltyInList(IOrderIdEntity[] orderList, IOrderIdEntity orderIdManuallyConfirmed)
				{
						if (orderList != null)
						{
								foreach (IOrderIdEntity orderId in orderList)
								{
										if (orderId.OxId == orderIdManuallyConfirmed.OxId)
												return true;
								}
						}
						return false;
				}

				/// <summary>
				/// Builds the user-facing summary. With downloads it gives the counts line, the
				/// lines count, and then up to two duration lines. With none, it returns the
				/// no-orders message, or null when noText is set. Example: 3 of 5 orders with 12
				/// lines gives two lines before the durations.
				/// </summary>
				public String FormatResult(Boolean noText)
				{
						String result = null;

						if (DownloadedOrdersCount != 0)
						{
								result = STRUtils.Format(SR.DownloadedOrders, DownloadedOrdersCount, OrdersCount);
								result += "\r\n";
								result += STRUtils.Format(SR.DownloadedOrderLines, DownloadedOrderLinesCount);
								// Duration lines appear only if some remote time was accumulated.
								// Each one is left out when the helper returns blank text.
								if (this.DownloadTime != 0)
								{
										String processTime = Helpers.Misc.GetDuration(_processStart, _processEnd);
										if (!STRUtils.IsNullOrEmptyOrWhiteSpace(processTime))
										{
												result += "\r\n";
												result += processTime;
										}
										processTime = Helpers.Misc.GetDuration(Ox.WinApplicationServices.Resources.SR.DownloadTime, _downloadTime);
										if (!STRUtils.IsNullOrEmptyOrWhiteSpace(processTime))
										{
												result += "\r\n";
												result += processTime;
										}
								}
								return result;
						}
						else if (!noText)
								return STRUtils.Format(SR.NoOrdersDownloaded);
						return null;
				}

				/// <summary>
				/// When downloadUsers is set, looks up a local user by email. If none exists,
				/// fetches the remote user by that email, timing the call, and stores it keyed by
				/// the returned OxId. It needs _userCRUDService and _userApplicationService, which
				/// only DownloadOrders creates.
				/// </summary>
				internal void ImportUserInfos(IOxBackgroundWorker backgroundWorker, String userEmail, IList<IResult> out_result, Boolean downloadUsers)
				{
						if (downloadUsers)
						{
								using (ProxyUserApplicationService proxyUserApplicationService = new ProxyUserApplicationService())
								{
										using (ITCEqualExpression emailCriteria = new ITCEqualExpression("Email", userEmail))
										{
												IList<IDataPlugUser> dataUsers = _userCRUDService.Select(OxSecurityPrincipal.Principal.Identity, emailCriteria);
												if (!CollectionUtils.IsElementListe(dataUsers))
												{
														using (IUserIdEntity userIdEntity = UserFactory.NewUserIdEntity())
														{
																userIdEntity.Email = userEmail;
																startDateTime = DateTime.Now;
																IDataResult<IUserEntity> userEntity = proxyUserApplicationService.UserGet(OxSecurityPrincipal.Principal.Identity, userIdEntity);
																endDateTime = DateTime.Now;
																_downloadTime += (endDateTime - startDateTime).TotalSeconds;
																if (!userEntity.IsError)
																{
																		IITCCritere critereUserID = new ITCEqualExpression("ValnetiaID", userEntity.Data.OxId);
																		IDataResult<Int32> dataResult = _userApplicationService.DownloadUser(OxSecurityPrincipal.Principal.Identity, critereUserID, userEntity.Data);
																}
														}
												}
										}
								}
						}
				}

				internal void ImportMappingLanguageInfos(IOrderV2Entity orderEntity, IList<IResult> out_result)
				{
						// The language mapping is touched only when the order carries a language.
						// Errors go into out_result, and success adds nothing.
						if (!STRUtils.IsNullOrEmpty(orderEntity.Language))
						{
								IDataResult<Int32> dataResult = _mappingLanguageApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
								if (dataResult.IsError)
								{
										out_result.Add(dataResult);
								}
						}
				}

				internal void ImportMappingShippingInfos(IOrderV2Entity orderEntity, IList<IResult> out_result)
				{
						// A null ShippingID passes the != 0 test but fails HasValue, so both null
						// and 0 skip the update.
						if (orderEntity.ShippingID != 0 && orderEntity.ShippingID.HasValue)
						{
								IDataResult<Int32> dataResult = _shippingTypeApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
								if (dataResult.IsError)
								{
										out_result.Add(dataResult);
								}
						}
				}

				internal void ImportMappingPaymentInfos(IOrderV2Entity orderEntity, IList<IResult> out_result)
				{
						// The order's PaymentMethodID is replaced with a value derived from
						// method, source type and processor code before the check. In
						// DownloadOrder this runs after AddOrders has already received the entity.
						orderEntity.PaymentMethodID = InnerOrderHelper.GetPaymentOrderID(orderEntity.PaymentMethodID, orderEntity.SourceTypeID, orderEntity.PMProcessorCode);
						if (orderEntity.PaymentMethodID != 0 && orderEntity.PaymentMethodID.HasValue)
						{
								// Payment type and payment model are updated one after the other,
								// and each error is recorded separately.
								IDataResult<Int32> dataResult = _paymentTypeApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
								if (dataResult.IsError)
								{
										out_result.Add(dataResult);
								}
								dataResult = _paymentModelApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
								if (dataResult.IsError)
								{
										out_result.Add(dataResult);
								}
						}
				}

				internal void ImportMappingOrderSourceType(IOrderV2Entity orderEntity, IList<IResult> out_result)
				{
						// Runs for every order, with no guard on the entity's fields.
						IDataResult<Int32> dataResult = _orderSourceTypeApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
						if (dataResult.IsError)
						{
								out_result.Add(dataResult);
						}
				}

				internal void ImportMappingCountryInfos(IOrderV2Entity orderEntity, IList<IResult> out_result)
				{

						// Runs when either the billing or the shipping country code is present.
						if (!STRUtils.IsNullOrEmpty(orderEntity.BillingCountryISOCode) || !STRUtils.IsNullOrEmpty(orderEntity.ShippingCountryISOCode))
						{
								IDataResult<Int32> dataResult = _mappingCountryApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
								if (dataResult.IsError)
								{
										out_result.Add(dataResult);
								}
						}
				}

				internal void ImportMappingTitleInfos(IOrderV2Entity orderEntity, IList<IResult> out_result)
				{

						// Runs when either the billing or the shipping title is present.
						if (!STRUtils.IsNullOrEmpty(orderEntity.BillingTitle) || !STRUtils.IsNullOrEmpty(orderEntity.ShippingTitle))
						{
								IDataResult<Int32> dataResult = _mappingTitleApplicationService.UpdateFromOrderEntity(OxSecurityPrincipal.Principal.Identity, orderEntity);
								if (dataResult.IsError)
								{
										out_result.Add(dataResult);
								}
						}
				}

				/// <summary>
				/// When downloadProducts is set, looks up a local product by the line's
				/// ItemSKUOriginal. If none is found, it fetches the remote product by ItemOxID and
				/// stores it keyed by ItemOxID. The lookup and the storage therefore use different
				/// keys.
				/// </summary>
				internal void ImportProductInfos(IOxBackgroundWorker backgroundWorker, IOrderDetailV2Entity orderDetailEntity, IList<IResult> out_result, Boolean downloadProducts)
				{
						if (downloadProducts)
						{
								using (ProxyProductV2ApplicationService proxyProductApplicationService = new ProxyProductV2ApplicationService())
								{
										using (ITCEqualExpression critereItemSKUOriginal = new ITCEqualExpression("ItemSKU", orderDetailEntity.ItemSKUOriginal))
										{
												IList<IDataProduct> dataProducts = _productCRUDService.Select(OxSecurityPrincipal.Principal.Identity, critereItemSKUOriginal, null, null);
												if (!CollectionUtils.IsElementListe(dataProducts))
												{
														using (IProductIdEntity productIdEntity = ProductFactory.NewProductIdEntity())
														{
																productIdEntity.OxId = orderDetailEntity.ItemOxID;
																startDateTime = DateTime.Now;
																IDataResult<IProductV2Entity> productEntity = proxyProductApplicationService.Product_Get(OxSecurityPrincipal.Principal.Identity, productIdEntity);
																endDateTime = DateTime.Now;
																_downloadTime += (endDateTime - startDateTime).TotalSeconds;
																if (!productEntity.IsError)
																{
																		IITCCritere critereItemOxID = new ITCEqualExpression("ValnetiaID", orderDetailEntity.ItemOxID);
																		IDataResult<Int32> dataResult = _productApplicationService.DownloadProduct(OxSecurityPrincipal.Principal.Identity, critereItemOxID, productEntity.Data);
																}
														}
												}
										}
								}
						}
				}

				/// <summary>
				/// Does nothing unless _ordersCount is non-zero, so the caller must have counted
				/// first (OrderListCount or the OrdersCount setter). It stops at the first
				/// DownloadOrder that returns false, which happens only on cancellation.
				/// </summary>
				public IList<IResult> DownloadProcessOrders(IOxBackgroundWorker backgroundWorker, IDataResult<IOrderListEntity> orderList, Boolean downloadProducts, Boolean downloadUsers, Boolean continueOnError = false)
				{
					List<IResult> out_result = new List<IResult>();
					if (this._ordersCount != 0)
					{
						foreach (IOrderIdEntity orderIdEntity in orderList.Data.OrderList)
						{
							if (!DownloadOrder(backgroundWorker, orderIdEntity.OxId.Value, downloadProducts, downloadUsers, out_result, continueOnError))
								break;
						}
					}
					return out_result;
				}

				public IList<IResult> DownloadOrders(IOxBackgroundWorker backgroundWorker, IDataResult<IOrderListEntity> orderList, Boolean downloadProducts, Boolean downloadUsers, Boolean downloadOrderWithDelayedPayment, Boolean continueOnError = false)
				{
					// Entry point. A null orderList selects the settings-driven path, which uses
					// the settings' product and user flags. Otherwise the given list is processed
					// with the parameter flags. An exception becomes an error result in
					// out_result. A settings-driven or locked-out return ends with the summary,
					// which is added in finally.
					_processStart = DateTime.Now;
					List<IResult> out_result = new List<IResult>();
					try
					{
						Boolean LockedInstance = false;
						string LockedFile = Ox.WinCRUDServices.Helpers.Misc.BuildOrdersLockFile(OxSecurityPrincipal.Principal.Identity.AccountId);
						try
						{
							if (DataApplicationHelper.MultiInstanceIsEnabled())
							{
								// The lock is the read-only attribute on a per-account file. A
								// file whose attributes are exactly ReadOnly marks another running
								// download, and this call then returns with only the summary.
								// Otherwise the file is marked read-only here.
								if (!File.Exists(LockedFile))
								{
									File.Create(LockedFile);
								}
								else
								{
									if (File.GetAttributes(LockedFile) == FileAttributes.ReadOnly)
										return out_result;
								}

								if (File.GetAttributes(LockedFile) != System.IO.FileAttributes.ReadOnly)
									File.SetAttributes(LockedFile, System.IO.FileAttributes.ReadOnly);
							}

							// Set only once the lock is held, so the cleanup in finally never
							// clears a lock owned by another run.
							LockedInstance = true;

							Boolean downloadOrdersListFromWebservice = (orderList == null);

							// Created fresh for each run. The Import helpers called from
							// DownloadOrder rely on these fields being set.
							_productApplicationService = new ProductApplicationService();
							_productCRUDService = new ProductCRUDService();
							_mappingPaymentMethodApplicationService = new MappingPaymentMethodApplicationService();
							_mappingTitleApplicationService = new MappingTitleApplicationService();
							_mappingCountryApplicationService = new MappingCountryApplicationService();
							_shippingTypeApplicationService = new ShippingTypeApplicationService();
							_mappingLanguageApplicationService = new MappingLanguageApplicationService();
							_userCRUDService = new UserCRUDService();
							_userApplicationService = new UserApplicationService();
							_orderSourceTypeApplicationService = new OrderSourceTypeApplicationService();
							_paymentTypeApplicationService = new PaymentTypeApplicationService();
							_paymentModelApplicationService = new PaymentModelApplicationService();

							try
							{
								if (downloadOrdersListFromWebservice)
								{
									// Counters are reset only on the settings path. A
									// caller-supplied list keeps the existing counts, which is
									// what DownloadProcessOrders checks.
									_progressCount = 1;
									this._ordersCount = 0;
									_downloadedOrdersCount = _downloadedOrderLinesCount = 0;
									IDataResult<SettingDownloadOrders> settingDownloadOrdersResult = DownloadOrdersHelper.LoadDownloadSettings(OxSecurityPrincipal.Principal.Identity.AccountId);
									if (settingDownloadOrdersResult.IsOk)
									{
										_settingDownloadOrders = settingDownloadOrdersResult.ExtractData<SettingDownloadOrders>();
										// The range ends at the current time, and its start is
										// computed from IntervalTimeValue and that same time.
										_settingDownloadOrders.StartRangeDate = _settingDownloadOrders.EndRangeDate = DateTime.Now;
										_settingDownloadOrders.StartRangeDate = DownloadOrdersHelper.ComputeDateTime(_settingDownloadOrders.IntervalTimeValue, _settingDownloadOrders.StartRangeDate, false);
									}
									else
										_settingDownloadOrders = DownloadOrdersHelper.CreateSettingDownloadOrders(true, true);

									IList<OrderListEntity> ordersListEntityList = new List<OrderListEntity>();
									// One list query per selected payment status. With none
									// selected, a single query with a null status is used.
									List<PaymentStatus> paymentStatusList = _settingDownloadOrders.PaymentStatusList.FindAll(args => args.Selected);
									if (CollectionUtils.IsElementListe<PaymentStatus>(paymentStatusList))
									{
										foreach (PaymentStatus paymentStatus in paymentStatusList)
										{
											ordersListEntityList.Add(DownloadOrdersHelper.CreateOrderList(_settingDownloadOrders, true, paymentStatus.Name));
										}
									}
									else
										ordersListEntityList.Add(DownloadOrdersHelper.CreateOrderList(_settingDownloadOrders, true, null));

									this.orderListResultArray = new IDataResult<IOrderListEntity>[ordersListEntityList.Count];
									for (Int32 i = 0; i < ordersListEntityList.Count; i++)
									{
										// Each query's count adds to _ordersCount before its
										// orders are processed. The null worker sends progress to
										// the view service instead of a worker.
										orderList = orderListResultArray[i] = OrderListCount(backgroundWorker, ordersListEntityList[i]);
										// A failed list call records its error result and is not processed.
										if (orderList.IsError)
										{
											out_result.Add(orderList);
											continue;
										}
										IList<IResult> ordersResults = DownloadProcessOrders(null, orderList, _settingDownloadOrders.DownloadProductsDetails, _settingDownloadOrders.DownloadUsersDetails, continueOnError);
										out_result.AddRange(ordersResults);
									}
									_processEnd = DateTime.Now;
									return out_result;
								}

								return DownloadProcessOrders(backgroundWorker, orderList, downloadProducts, downloadUsers, continueOnError);
							}
							finally
							{
								// Runs whether processing returned or threw, so each service field
								// is released through ClassUtils.FreeAndNull after every run.
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _productApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _productCRUDService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _mappingPaymentMethodApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _mappingTitleApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _mappingCountryApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _shippingTypeApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _mappingLanguageApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _userCRUDService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _userApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _orderSourceTypeApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _paymentTypeApplicationService);
								IxdeNia.Sys.Utils.ClassUtils.FreeAndNull(ref _paymentModelApplicationService);
							}
						}
						catch (Exception ex)
						{
							// Any exception becomes an error result carrying the message of the
							// inner exception that FindInnerException selects.
							out_result.Add(OxErrorHelper.GetResultError(SR.Error + ErreursUtils.FindInnerException(ex, OxErrorHelper.InternalTypeExection).Message, ex));
						}
						finally
						{
							// The end time and the summary result are set on every exit from the
							// inner block, including the locked-out return.
							_processEnd = DateTime.Now;
							out_result.Add(ResultServiceHelper.NewResultOK(new String[] { FormatResult(false) }));
							if (LockedInstance && DataApplicationHelper.MultiInstanceIsEnabled())
							{
								// The read-only attribute is cleared first because File.Delete
								// refuses read-only files. Delete failures are then ignored.
								File.SetAttributes(LockedFile, FileAttributes.Normal);
								try
								{
									File.Delete(LockedFile);
								}
								catch
								{ }
							}
						}
					}
					finally
					{
						// With no worker, the view is told to refresh its orders once the run
						// ends.
						if (backgroundWorker == null)
						{
							if (InnerServicesHelper.ViewEventsService != null)
								InnerServicesHelper.ViewEventsService.RefreshOrder(null);
						}
					}
					return out_result;
				}

				/// <summary>
				/// Returns false only on cancellation. Failed fetches or saves are recorded and
				/// still return true, so the outer loop carries on. continueOnError changes only
				/// how progress is reported.
				/// </summary>
				private Boolean DownloadOrder(IOxBackgroundWorker backgroundWorker, Int32 orderId, Boolean downloadProducts, Boolean downloadUsers, List<IResult> out_result, Boolean continueOnError = false)
				{
					using (ITCEqualExpression critereIsExportOrderID = new ITCEqualExpression("ValnetiaID", orderId))
					{
						// Outside check mode, exactly one local row with this id means the order
						// is skipped. Zero rows, or several rows, go on to be fetched.
						if (!this._CheckData)
						{
							IList<IDataOrder> orders = _ServiceOrderCrudService.Select(OxSecurityPrincipal.Principal.Identity, critereIsExportOrderID);
							// We have already successfully retrieved this order
							if (orders.Count == 1)
								return true;
						}
						using (IOrderEntity orderEntity = OrderFactory.NewOrderEntity())
						{
							using (OrderApplicationService orderApplicationService = new OrderApplicationService())
							{
								orderEntity.OxId = new Int32?(orderId);
								// Check mode fetches the order through the older service, records
								// only the warnings and then reports the raw counter. It checks
								// for cancellation as well.
								if (this._CheckData)
								{
									startDateTime = DateTime.Now;
									IDataResult<Ox.CommonApplicationServices.Contracts.IOrderEntity> orderByID = _ProxyOrderApplicationService.OrderGet(OxSecurityPrincipal.Principal.Identity, orderEntity);
									endDateTime = DateTime.Now;
									_downloadTime += (endDateTime - startDateTime).TotalSeconds;

									if (orderByID.IsOk)
									{
										IResult checkEmail = InnerOrderHelper.CheckEmail(orderByID.Data.OxId.Value, orderByID.Data.UserEmail, DocType.Order);
										if (checkEmail.IsWarning) out_result.Add(checkEmail);
										checkEmail = InnerOrderHelper.CheckVATNumber(orderByID.Data.OxId.Value, orderByID.Data.ShippingCountryISOCode, orderByID.Data.CompanyVATNumber, DocType.Order);
										if (checkEmail.IsWarning) out_result.Add(checkEmail);
										checkEmail = InnerOrderHelper.CheckEmail(orderByID.Data.OxId.Value, orderByID.Data.UserEmail, DocType.Order);
										if (checkEmail.IsWarning) out_result.Add(checkEmail);
									}
									if (backgroundWorker != null)
										backgroundWorker.ReportProgress(_progressCount);
									_progressCount++;
									if (backgroundWorker != null && backgroundWorker.CancellationPending)
									{
										ResultService cancelResultService = new ResultService(200, SR.TaskCanceled);
										out_result.Add(cancelResultService);
										return false;
									}
								}
								else
								{
									startDateTime = DateTime.Now;
									IDataResult<IOrderV2Entity> orderResult = _ProxyOrderV2ApplicationService.Order_GetDetails(OxSecurityPrincipal.Principal.Identity, orderEntity);
									endDateTime = DateTime.Now;
									_downloadTime += (endDateTime - startDateTime).TotalSeconds;
									if (!orderResult.IsError)
									{

										using (ITCEqualExpression critereOrderOxId = new ITCEqualExpression("ValnetiaID", orderResult.Data.OxId))
										{
											IList<IDataOrder> orders = _ServiceOrderCrudService.Select(critereOrderOxId);
											// With no local row the order is added. If the first
											// local row is neither exported nor dated it is
											// updated. An exported row is left untouched but still
											// counts toward cancellation checks.
											if (!CollectionUtils.IsElementListe(orders))
											{
												_dataToDisplay = STRUtils.Format(Ox.WinApplicationServices.Resources.SR.OrderExport, orderResult.Data.OxId.ToString(),
													DateUtils.DateTimeToString((DateTime)orderResult.Data.Date));
												if (backgroundWorker != null)
												{
													if (continueOnError)
													{
														// Percentage of expected orders. For example,
														// counter 3 of 8 gives 37.5, and Convert.ToInt32
														// rounds that to the even 38. The > 0 guard keeps 0
														// when nothing was counted.
														int Progress = 0;
														if (_ordersCount > 0)
															Progress = Convert.ToInt32(((double)_progressCount / (double)_ordersCount) * 100);
														backgroundWorker.ReportProgress(Progress);
														_progressCount++;
													}
													else
														backgroundWorker.ReportProgress(_progressCount++);
												}
												IDataResult<Int32> result = orderApplicationService.AddOrders(OxSecurityPrincipal.Principal.Identity, critereOrderOxId, (OrderV2Entity)orderResult.Data);
												// A save error or a non-200 status records the
												// result. The counters grow only when the save
												// succeeded and the details call returned 200, by
												// the Int32 from AddOrders plus the order's line
												// count.
												if (result.IsError || result.StatusCode != 200)
												{
													out_result.Add(result);
												}
												else if (orderResult.StatusCode == 200)
												{
													_downloadedOrdersCount += result.Data;
													_downloadedOrderLinesCount += orderResult.Data.OrderDetails.Length;

													// VAT and email warnings are produced only for newly
													// added orders.
													IResult checkEmail = InnerOrderHelper.CheckVATNumber(orderResult.Data.OxId.Value, orderResult.Data.ShippingCountryISOCode, orderResult.Data.CompanyVATNumber, DocType.Order);
													if (checkEmail.IsWarning) out_result.Add(checkEmail);

													checkEmail = InnerOrderHelper.CheckEmail(orderResult.Data.OxId.Value, orderResult.Data.UserEmail, DocType.Order);
													if (checkEmail.IsWarning) out_result.Add(checkEmail);
												}

												// Imports run after the add whether it succeeded or
												// not, in this order: user, shipping, language,
												// country, title, payment, source type, then one
												// product check per detail line.
												ImportUserInfos(backgroundWorker, orderResult.Data.UserEmail, out_result, downloadUsers);
												ImportMappingShippingInfos(orderResult.Data, out_result);
												ImportMappingLanguageInfos(orderResult.Data, out_result);
												ImportMappingCountryInfos(orderResult.Data, out_result);
												ImportMappingTitleInfos(orderResult.Data, out_result);
												ImportMappingPaymentInfos(orderResult.Data, out_result);
												ImportMappingOrderSourceType(orderResult.Data, out_result);
												foreach (OrderDetailV2Entity orderDetailV2Entity in orderResult.Data.OrderDetails)
												{
													ImportProductInfos(backgroundWorker, orderDetailV2Entity, out_result, downloadProducts);
												}
											}
											else if (STRUtils.IsNullOrEmpty(((DataOrder)orders[0]).ExportID) && !((DataOrder)orders[0]).ExportDate.HasValue)
											{
												_dataToDisplay = STRUtils.Format(Ox.WinApplicationServices.Resources.SR.OrderExport, orderResult.Data.OxId.ToString(),
													DateUtils.DateTimeToString((DateTime)orderResult.Data.Date));
												if (backgroundWorker != null)
												{
													if (continueOnError)
													{
														int Progress = 0;
														if (_ordersCount > 0)
															Progress = Convert.ToInt32(((double)_progressCount / (double)_ordersCount) * 100);
														backgroundWorker.ReportProgress(Progress);
														_progressCount++;
													}
													else
														backgroundWorker.ReportProgress(_progressCount++);
												}

												// An update refreshes only the order itself. No
												// imports or warning checks follow.
												IDataResult<Int32> result = orderApplicationService.UpdateOrder(OxSecurityPrincipal.Principal.Identity, critereOrderOxId, (OrderV2Entity)orderResult.Data);
												if (result.IsError || result.StatusCode != 200)
												{
													out_result.Add(result);
												}
												else if (orderResult.StatusCode == 200)
												{
													_downloadedOrdersCount += result.Data;
													_downloadedOrderLinesCount += orderResult.Data.OrderDetails.Length;
												}
											}
											// With no worker, progress goes to the view as
											// downloaded/expected text, such as 2/7, when
											// displaying running tasks is enabled.
											if (backgroundWorker == null)
											{
												if (InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
													InnerServicesHelper.ViewEventsService.DownloadOrderProcessOnProgress(STRUtils.Format("{0}/{1}", _downloadedOrdersCount, OrdersCount));
											}
											// Checking cancellation after each order lets
											// DownloadProcessOrders stop before the next one.
											if (backgroundWorker != null && backgroundWorker.CancellationPending)
											{
												ResultService cancelResultService = new ResultService(200, SR.TaskCanceled);
												out_result.Add(cancelResultService);
												return false;
											}
										}
									}
									else
									{
										// A failed details fetch is recorded, and the method still
										// returns true so the remaining orders are processed.
										out_result.Add(orderResult);
									}
								}
								return true;
							}
						}
					}
				}
		}
}
