/*
 * Uploads locally recorded order progress states and locally changed order tracking data to a
 * remote order service. It also writes the remote IDs returned by product and characteristics
 * batch imports back into the local product table. UpdateOrderTracking makes two passes, each
 * marking a local record as uploaded only after its remote call succeeds: first the pending
 * progress-state history rows, converted by createProgressStateLogEntity with GetBinaryStreamFile
 * loading any attachment, then the orders flagged TrackingToBeUpdated. UploadBatch and
 * UploadCharacteristicsBatch call a remote batch service, add the elapsed seconds to _uploadTime,
 * then pass the returned ID list to UpdateLocalDataBase. Failures are collected in
 * out_ResultService rather than thrown, and the shared counters and _dataToDisplay feed progress
 * reporting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxIO;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.WinApplicationServices.Scheduling
{
	public sealed partial class UploadingData: OxObject
	{
		/// <summary>
		/// Suppression d'une ligne stat qui n'a pas été uploadée
		/// </summary>
		public bool DeleteOrderProgressState(Int32 orderProgressStateID,
			IList<IResult> out_ResultService)
		{
			// Builds an empty history record carrying only the given Id and deletes it inside its
			// own session. An IsError result is added to out_ResultService and aborts the session
			// with false; a null result counts as success.
			using (OrderProgressStatesHistoryCRUDService orderProgressStatesHistoryCRUDService = new OrderProgressStatesHistoryCRUDService())
			{
				orderProgressStatesHistoryCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
				IDataOrderProgressStatesHistory dataPlugOrderProgressStateLog = orderProgressStatesHistoryCRUDService.NewIDataPlugOrderProgressStateLog(OxSecurityPrincipal.Principal.Identity);
				dataPlugOrderProgressStateLog.Id = orderProgressStateID;
				IResult result = orderProgressStatesHistoryCRUDService.Delete(dataPlugOrderProgressStateLog);
				if (result != null && result.IsError)
				{
					out_ResultService.Add(result);
					orderProgressStatesHistoryCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
					return false;
				}
				orderProgressStatesHistoryCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
			}
			return true;
		}

		/// <summary>
		/// Envoi des états d'avancement et du suivi des commandes
		/// </summary>
		public bool UpdateOrderTracking(IOxBackgroundWorker BackgroundWorker, IList<IResult> out_ResultService, IITCCritere filterPredicate)
		{
			try
			{
				// Both counters are reset on every call, so the "count/total" progress text and
				// the scheduler summary reflect only this run.
				_uploadOrderProgressStatesCount = 0;
				_uploadOrdersCount = 0;
				// Only a warning from the online check is tested here; it is turned into an error
				// result and the method stops before any selection or upload.
				IResult result = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal.Identity);
				if (result.IsWarning)
				{
					out_ResultService.Add(ResultServiceHelper.FormatNewError(result.ErrorDetails));
					return false;
				}

				IDataOrder dataOrder = null;
				IList<IDataOrderProgressStatesHistory> plugOrderProgressStatesHistoryList = null;
				try
				{
					using (OrderCRUDService orderCRUDService = new OrderCRUDService())
					{
						#region Statistiques non récupérées

						using (OrderProgressStatesHistoryCRUDService orderProgressStatesHistoryCRUDService = new OrderProgressStatesHistoryCRUDService())
						{
							// Pending rows are those with ValnetiaID, Date and ProgressStateID set
							// and Uploaded still null; setting Uploaded below removes a row from
							// later runs.
							ITCAndJunction andExpression = new ITCAndJunction(new ITCNotNullExpression("ValnetiaID"), new ITCNotNullExpression("Date"), new ITCNotNullExpression("ProgressStateID"), new ITCNullExpression("Uploaded"));
							// A caller filter is AND-ed with the pending condition; with a null
							// filter every pending row is selected.
							IITCCritere criteria = filterPredicate == null ? (IITCCritere)andExpression : new ITCAndExpression(andExpression, filterPredicate);

							using (criteria)
							{
								orderProgressStatesHistoryCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
								plugOrderProgressStatesHistoryList = orderProgressStatesHistoryCRUDService.Select(OxSecurityPrincipal.Principal.Identity, criteria);
								// The selection session is closed before the loop; each successful
								// row opens its own session for its update below.
								orderProgressStatesHistoryCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

								#region foreach (IDataOrderProgressStatesHistory pOrderProgressStatesHistory in plugOrderProgressStatesHistoryList)

								if(CollectionUtils.IsElementListe(plugOrderProgressStatesHistoryList))
								{
									// Reported once before the loop, and only when not running
									// under the scheduler and a worker is present.
									if (!_scheduler && BackgroundWorker != null)
										BackgroundWorker.ReportProgress(-1);

									foreach (IDataOrderProgressStatesHistory pOrderProgressStatesHistory in plugOrderProgressStatesHistoryList)
									{
										// One entity per history row, disposed at the end of each
										// iteration; the finally block below releases its
										// attachment first.
										using (IOrderProgressStateLogEntity orderProgressStatesLogEntity = OrderProgressStateLogFactory.NewOrderProgressStateLogEntity())
										{
											try
											{
												#region On récupère le numéro de commande

												// Looks up the local order whose ValnetiaID matches
												// the history row and keeps the first match in
												// dataOrder.
												IList<IDataOrder> ordersList = orderCRUDService.Select(OxSecurityPrincipal.Principal.Identity, new ITCEqualExpression("ValnetiaID", pOrderProgressStatesHistory.ValnetiaId));
												if (ordersList != null && CollectionUtils.IsElementListe(ordersList))
												{
													dataOrder = ordersList[0];
												}

												#endregion

												createProgressStateLogEntity(pOrderProgressStatesHistory, orderProgressStatesLogEntity);

												#region Validation de l'entité OrderProgressStatesHistoryDataEntity

												// A validation failure returns false at once and
												// leaves the remaining rows pending; rows already
												// marked uploaded stay marked.
												result = ServiceValidatorHelper.ValidateEntity<IOrderProgressStateLogEntity>(orderProgressStatesLogEntity);
												if (result.IsError)
												{
													out_ResultService.Add(result);
													return false;
												}

												#endregion

												#region Mise à jour de l'historique des state

												using (ProxyOrderApplicationService proxy = new ProxyOrderApplicationService())
												{
													// _dataToDisplay is set before ReportProgress so the
													// progress handler can show the current state code
													// and order id.
													_dataToDisplay = string.Format(SR.ProgressStatesToDisplay, orderProgressStatesLogEntity.ProgressStateMnemonicName, orderProgressStatesLogEntity.OrderID.ToString());

													if (BackgroundWorker != null)
														BackgroundWorker.ReportProgress(progressCount++);

													// On success the result's Data holds an int, which
													// is stored below as the row's
													// OrderProgressStatesLogID.
													IDataResult<int> resultProgressStates = proxy.OrderUpdateTracking(OxSecurityPrincipal.Principal.Identity, orderProgressStatesLogEntity);


													// On a remote error or maintenance mode the result
													// is recorded and the loop moves to the next row
													// without marking this one, so it is selected again
													// next run.
													if (resultProgressStates.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(resultProgressStates))
													{
														out_ResultService.Add(resultProgressStates);
													}
													else
													{
														orderProgressStatesHistoryCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);

														// Uploaded is set to local time together with the
														// returned log id; a non-null Uploaded excludes the
														// row from the pending query.
														pOrderProgressStatesHistory.Uploaded = DateTime.Now;
														pOrderProgressStatesHistory.OrderProgressStatesLogID = resultProgressStates.Data;

														// A failed local update aborts this row's session
														// and returns false, although the remote side has
														// already accepted the state.
														IResult resultUpdatePopStates = orderProgressStatesHistoryCRUDService.Update(pOrderProgressStatesHistory);
														if (resultUpdatePopStates != null && resultUpdatePopStates.IsError)
														{
															out_ResultService.Add(resultUpdatePopStates);
															orderProgressStatesHistoryCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
															return false;
														}
														
														_uploadOrderProgressStatesCount++;
														// With no background worker, progress is pushed to
														// the view events service instead, only when that
														// service exists and _DisplayRunningTasks is on.
														if (BackgroundWorker == null)
														{
															if (InnerServicesHelper.ViewEventsService != null)
															{
																if(_DisplayRunningTasks)
																	InnerServicesHelper.ViewEventsService.UploadOrderProgressState(STRUtils.Format("{0}/{1}", _uploadOrderProgressStatesCount, this.OrderProgressStatesCount));
															}
														}
														
														orderProgressStatesHistoryCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
													}

												}
												#endregion

												//Si une annulation du travail est demandée, on arrête tout
												if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
												{
													// Cancellation is checked only after a row has been
													// fully processed, so the current row is never left
													// half uploaded.
													ResultService resultService = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
													out_ResultService.Add(resultService);
													return false;
												}
											}
											finally
											{
												// Runs on every exit from the row, including the
												// early returns, so the attachment bytes are
												// released before the entity itself is disposed.
												if (orderProgressStatesLogEntity.Attachment != null)
												{
													orderProgressStatesLogEntity.Attachment.Dispose();
													orderProgressStatesLogEntity.Attachment = null;
												}
											}
										}
									}
								}

								#endregion
							}
						}

						#endregion

						#region On récupère la livraison si son statut a été changé en local

						// Second pass: orders whose tracking was changed locally. It runs only if
						// the first pass did not return false.
						using (IITCCritere criteria = new ITCEqualExpression("TrackingToBeUpdated", true))
						{
							orderCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
							IList<IDataOrder> orderList = orderCRUDService.Select(OxSecurityPrincipal.Principal.Identity, criteria);
							orderCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);

							#region
							if(CollectionUtils.IsElementListe(orderList))
							{
								if (!_scheduler && BackgroundWorker != null)
									BackgroundWorker.ReportProgress(-1);

								foreach (IDataOrder pOrder in orderList)
								{
									#region Mise à jour du suivi de la commande

									using (IOrderEntity orderEntity = OrderFactory.NewOrderEntity())
									{
										// Only the remote order id and the tracking and transport
										// fields are copied; nothing else of the order is sent.
										orderEntity.OxId = pOrder.ValnetiaId;
										orderEntity.TrackingNumber = pOrder.TrackingNumber;
										orderEntity.TrackingUrl = pOrder.TrackingUrl;
										orderEntity.TransportName = pOrder.TransportName;
										orderEntity.TrackingNumberReturn = pOrder.TrackingNumberReturn;

										#region OrderUpdateTransportInfo

										using (ProxyOrderApplicationService proxy = new ProxyOrderApplicationService())
										{
											_dataToDisplay = string.Format(SR.OrdersToDisplay, orderEntity.OxId.ToString());

											if (BackgroundWorker != null)
												BackgroundWorker.ReportProgress(progressCount++);

											IDataResult<Int32> resultOrder = proxy.OrderUpdateTransportInfo(OxSecurityPrincipal.Principal.Identity, orderEntity);

											// A failed or maintenance result leaves
											// TrackingToBeUpdated true, so the order is selected
											// again next run.
											if (resultOrder.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(resultOrder))
												out_ResultService.Add(resultOrder);
											else
											{
												orderCRUDService.StartSession(OxSecurityPrincipal.Principal.Identity);
												pOrder.Uploaded = DateTime.Now;
												// Clearing the flag in the same update that sets
												// Uploaded removes the order from the selection
												// above.
												pOrder.TrackingToBeUpdated = false;
												IResult resultOrderUpdate = orderCRUDService.Update(pOrder);
												if (resultOrderUpdate != null && resultOrderUpdate.IsError)
												{
													out_ResultService.Add(resultOrderUpdate);
													orderCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
													return false;
												}
												_uploadOrdersCount++;
												if (BackgroundWorker == null)
												{
													if (InnerServicesHelper.ViewEventsService != null)
													{
														if (_DisplayRunningTasks)
															InnerServicesHelper.ViewEventsService.UploadOrderProgressState(STRUtils.Format("{0}/{1}", _uploadOrderProgressStatesCount, this.OrderProgressStatesCount));
													}
												}
												orderCRUDService.EndSession(OxSecurityPrincipal.Principal.Identity);
											}

										}
										#endregion

										//Si une annulation du travail est demandée, on arrête tout
										if (BackgroundWorker != null && BackgroundWorker.CancellationPending)
										{
											// Same cancellation rule as the first pass: checked
											// after each order, after its upload and local update.
											ResultService resultService = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
											out_ResultService.Add(resultService);
											return false;
										}
									}
									#endregion

								}
							}
							#endregion
						}
						#endregion
					}
				}
				finally
				{
					//soit on affiche le message, soit on le retourne dans le tableau de résultat
					if (_scheduler)
						out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedOrderProgressStatesCount(this.OrderProgressStatesCount, this.OrdersCount)));

				}
			}
			finally
			{
				// The inner finally above adds the OK summary result in scheduler mode on any exit
				// after the online check, including error returns; this outer one refreshes the
				// order view whenever no worker is given, even after the online check fails.
				if (BackgroundWorker == null)
				{
					if (InnerServicesHelper.ViewEventsService != null)
					{
						InnerServicesHelper.ViewEventsService.RefreshOrder(null);
					}
				}
			}

			// True is also returned when remote errors were collected in out_ResultService, so
			// callers must inspect that list.
			return true;
		}

		/// <summary>
		/// Copies the five replace name/value pairs, flags, state id, code and date from the
		/// history row; OrderID receives the row's ValnetiaId, not a local order id.
		/// </summary>
		private void createProgressStateLogEntity(IDataOrderProgressStatesHistory l_dataOrderProgressStatesHistory, IOrderProgressStateLogEntity l_OrderProgressStateLogEntity)
		{
			l_OrderProgressStateLogEntity.ReplaceField1.Name = l_dataOrderProgressStatesHistory.ReplaceFieldName1;
			l_OrderProgressStateLogEntity.ReplaceField1.Value = l_dataOrderProgressStatesHistory.ReplaceFieldValue1;

			l_OrderProgressStateLogEntity.ReplaceField2.Name = l_dataOrderProgressStatesHistory.ReplaceFieldName2;
			l_OrderProgressStateLogEntity.ReplaceField2.Value = l_dataOrderProgressStatesHistory.ReplaceFieldValue2;

			l_OrderProgressStateLogEntity.ReplaceField3.Name = l_dataOrderProgressStatesHistory.ReplaceFieldName3;
			l_OrderProgressStateLogEntity.ReplaceField3.Value = l_dataOrderProgressStatesHistory.ReplaceFieldValue3;

			l_OrderProgressStateLogEntity.ReplaceField4.Name = l_dataOrderProgressStatesHistory.ReplaceFieldName4;
			l_OrderProgressStateLogEntity.ReplaceField4.Value = l_dataOrderProgressStatesHistory.ReplaceFieldValue4;

			l_OrderProgressStateLogEntity.ReplaceField5.Name = l_dataOrderProgressStatesHistory.ReplaceFieldName5;
			l_OrderProgressStateLogEntity.ReplaceField5.Value = l_dataOrderProgressStatesHistory.ReplaceFieldValue5;

			l_OrderProgressStateLogEntity.Publish = l_dataOrderProgressStatesHistory.Publish;
			l_OrderProgressStateLogEntity.ProgressStateID = l_dataOrderProgressStatesHistory.ProgressStateID;
			l_OrderProgressStateLogEntity.OrderID = l_dataOrderProgressStatesHistory.ValnetiaId;
			l_OrderProgressStateLogEntity.ProgressStateMnemonicName = l_dataOrderProgressStatesHistory.ProgressStateCode;
			l_OrderProgressStateLogEntity.SendEmail = l_dataOrderProgressStatesHistory.SendEmail;
			l_OrderProgressStateLogEntity.SendSMS = l_dataOrderProgressStatesHistory.SendSMS;
			l_OrderProgressStateLogEntity.UpdateOrderProgressState = l_dataOrderProgressStatesHistory.UpdateOrder;
			l_OrderProgressStateLogEntity.LockOrder = l_dataOrderProgressStatesHistory.LockOrder;
			l_OrderProgressStateLogEntity.Date = l_dataOrderProgressStatesHistory.Date;

			// An attachment is added only when a file name is stored and the file exists; a
			// missing file silently sends the state without it.
			if (!STRUtils.IsNullOrEmpty(l_dataOrderProgressStatesHistory.AttachedFileName))
			{
				string l_FullFileName = WinCRUDServices.Helpers.Misc.orderProgressStateCRUDFileName(OxSecurityPrincipal.Principal.Identity, l_dataOrderProgressStatesHistory.AttachedFileName);
				if (File.Exists(l_FullFileName))
				{
					// GetBinaryStreamFile builds a BinStreamObject, so the cast to
					// IBinStreamObject yields that object.
					l_OrderProgressStateLogEntity.Attachment = GetBinaryStreamFile(l_FullFileName) as IBinStreamObject;
					l_OrderProgressStateLogEntity.AttachmentFileName = l_dataOrderProgressStatesHistory.AttachedFileName;
				}
			}
		}

		/// <summary>
		/// Loads the whole file into one byte array sized by the stream length and wraps it; the
		/// stream is closed on return while the bytes live on in the returned object.
		/// </summary>
		private IStreamObject GetBinaryStreamFile(string file)
		{
			using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				byte[] Bytes = new Byte[fileStream.Length];
				fileStream.Read(Bytes, 0, Bytes.Length);

				IBinStreamObject l_StreamObject = new BinStreamObject(Bytes);
				return l_StreamObject;
			}
		}

		/// <summary>
		/// Total seconds spent in remote batch calls; it only accumulates and is not reset in this
		/// class part.
		/// </summary>
		public double UploadTime => _uploadTime;

		/// <summary>
		/// Mise à jour de la base de données locales
		/// </summary>
		internal bool UpdateLocalDataBase(IOxBackgroundWorker backgroundWorker, IProductIdListEntity productIdList, ProductCRUDService productCRUDService, IList<IResult> out_ResultService, bool facetsUpdated = false)
		{
			// Entries with a null OxId are skipped. If _DicProductID already holds the OxId, its
			// ExternalSourceID goes into both comma lists; otherwise the local product with ID
			// equal to ExternalSourceID receives the remote IDs and goes only into the delete
			// list. For example, source 12 known and source 15 new give externalSourceIds "12" and
			// externalSourceIdsDelete "12,15".
			_dataToDisplay = SR.UpdateDatabase;
			if (backgroundWorker != null)
				backgroundWorker.ReportProgress(-1);

			#region Mise à jour des ID des produits

			// An empty ID array skips all local work and returns true.
			if (productIdList.ProductIdArray.Length > 0)
			{
				string externalSourceIds = null;
				string externalSourceIdsDelete = null;
				foreach (IProductIdEntity productIdEntity in productIdList.ProductIdArray)
				{
					if (productIdEntity.OxId != null)
					{
						if (_DicProductID.ContainsKey((Int32)productIdEntity.OxId))
						{
							// A comma is added only when the list already has text, so the first
							// ID has no leading separator.
							if (!STRUtils.IsNullOrEmpty(externalSourceIds))
								externalSourceIds += ",";
							if (!STRUtils.IsNullOrEmpty(externalSourceIdsDelete))
								externalSourceIdsDelete += ",";
							externalSourceIds += productIdEntity.ExternalSourceID.ToString();
							externalSourceIdsDelete += productIdEntity.ExternalSourceID.ToString();
							// facetsUpdated chooses which counter each processed entry adds to:
							// characteristics batches count facets, product batches count
							// products.
							if (facetsUpdated)
								_uploadedFacetsCount++;
							else
								_uploadedProductsCount++;
						}
						else
						{
							using (ITCEqualExpression criteria = new ITCEqualExpression("ID", productIdEntity.ExternalSourceID))
							{
								// No matching local product means the entry is skipped with no
								// error and no count.
								IList<IDataProduct> dataProductList = productCRUDService.Select(OxSecurityPrincipal.Principal.Identity, criteria, null, null);
								if (dataProductList.Count > 0)
								{

									IDataProduct dataProduct = dataProductList[0];
									dataProduct.Uploaded = DateTime.Now;
									dataProduct.ValnetiaId = (Int32)productIdEntity.OxId;
									dataProduct.OptionTypeID1 = productIdEntity.OptionTypes1.OxId;
									dataProduct.OptionTypeID2 = productIdEntity.OptionTypes2.OxId;
									dataProduct.OptionTypeID3 = productIdEntity.OptionTypes3.OxId;
									dataProduct.OptionValueID1 = productIdEntity.OptionValues1.OxId;
									dataProduct.OptionValueID2 = productIdEntity.OptionValues2.OxId;
									dataProduct.OptionValueID3 = productIdEntity.OptionValues3.OxId;
									dataProduct.ParentID = productIdEntity.ParentItemID;
									// The pending quantity adjustments are cleared to null once
									// the product has been uploaded.
									dataProduct.QtyReorderToAppend = null;
									dataProduct.QtyInStockToAppend = null;
									IDataResult<IDataProduct> dataResult = productCRUDService.Update(dataProduct);
									if (dataResult != null && dataResult.IsError)
									{
										out_ResultService.Add(dataResult);
										// The session belongs to the caller's productCRUDService;
										// returning here drops both comma lists, so neither helper
										// call below runs.
										productCRUDService.AbortSession(OxSecurityPrincipal.Principal.Identity);
										return false;
									}
									if (!STRUtils.IsNullOrEmpty(externalSourceIdsDelete))
										externalSourceIdsDelete += ",";
									externalSourceIdsDelete += productIdEntity.ExternalSourceID.ToString();
									if (facetsUpdated)
										_uploadedFacetsCount++;
									else
										_uploadedProductsCount++;
								}
							}
						}
					}
				}

				//MAJ des modifs faites par les utilisateurs sur les produits
				if (!STRUtils.IsNullOrEmptyOrWhiteSpace(externalSourceIds))	
					InnerProductHelper.UpdateProducts(externalSourceIds, facetsUpdated);
				// Sync data is deleted for both known and newly linked products, after
				// UpdateProducts has handled the known ones.
				if (!STRUtils.IsNullOrEmptyOrWhiteSpace(externalSourceIdsDelete))	
					InnerProductHelper.DeleteSyncData(externalSourceIdsDelete);
			}
			#endregion
			return true;
		}

		/// <summary>
		/// Synchronisation de plusieurs produits
		/// </summary>
		internal bool UploadBatch(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, IProductBatchEntity productBatch, ProductCRUDService productCRUDService)
		{
			_dataToDisplay = SR.UploadProducts;
			if (backgroundWorker != null)
				backgroundWorker.ReportProgress(-1);

			#region Mise à jour des produits par lot
			// startDateTime and endDateTime are class fields, and only their difference is kept in
			// _uploadTime.
			startDateTime = DateTime.Now;

			IDataResult<IProductIdListEntity> resultUpload = _ProxyProductV2ApplicationService.Product_BatchImport(OxSecurityPrincipal.Principal.Identity, productBatch);

			endDateTime = System.DateTime.Now;
			_uploadTime += (endDateTime - startDateTime).TotalSeconds;
			// A 503 status and a maintenance or error result are handled alike: the result is
			// recorded, false is returned, and the local database is left untouched.
			if (resultUpload.StatusCode == 503)
			{
				out_ResultService.Add(resultUpload);
				return false;
			}

			if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultUpload))
			{
				out_ResultService.Add(resultUpload);
				return false;
			}
			#endregion

			// facetsUpdated keeps its default of false here, so processed entries are counted in
			// _uploadedProductsCount.
			return UpdateLocalDataBase(backgroundWorker, resultUpload.Data, productCRUDService, out_ResultService);
		}


		/// <summary>
		/// Synchronisation des caractérisques de plusieurs produits
		/// </summary>
		internal bool UploadCharacteristicsBatch(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, ICharacteristicsBatchEntity characteristicsBatch, ProductCRUDService productCRUDService)
		{
			// Same flow as UploadBatch, but against the characteristics service, with results
			// counted as facets.
			_dataToDisplay = SR.UploadFacets;
			if (backgroundWorker != null)
				backgroundWorker.ReportProgress(-1);

			#region Mise à jour des caractéristique des produits par lot
			startDateTime = DateTime.Now;

			IDataResult<IProductIdListEntity> resultUpload = _ProxyProductCharacteristicsServices.ProductCharacteristicsBatchUpdate(OxSecurityPrincipal.Principal.Identity, characteristicsBatch);

			endDateTime = DateTime.Now;
			_uploadTime += (endDateTime - startDateTime).TotalSeconds;
			// A 503 status returns false before the maintenance check, leaving the local database
			// unchanged.
			if (resultUpload.StatusCode == 503)
			{
				out_ResultService.Add(resultUpload);
				return false;
			}
			if (ResultServiceHelper.IsMaintenanceOrErrorMode(resultUpload))
			{
				out_ResultService.Add(resultUpload);
				return false;
			}
			#endregion


			// Passing true sends counts to _uploadedFacetsCount and tells
			// InnerProductHelper.UpdateProducts that facets were updated.
			return UpdateLocalDataBase(backgroundWorker, resultUpload.Data, productCRUDService, out_ResultService, true);
		}
	}
}
