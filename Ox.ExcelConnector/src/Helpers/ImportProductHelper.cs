/*
 * Imports product rows from an Excel worksheet into the product store, driven by a mapping schema
 * loaded from a file. Two entry points load the schema and adjust its callbacks: Import for
 * interactive use and ImportOpenScriptScheduler for scheduled runs. Both pass it to
 * Import(schema), which opens the Excel connector and picks the worksheet, then to the core
 * Import(connector), which turns rows into entities in packs, validates them, builds match
 * criteria and calls ProductApplicationService.Update. The core method resets the instance
 * counters and ImportImageHelper's static image counters at its start. FormatResult reads those
 * counters, so it is only meaningful after an import has run.
 */
using System;
using System.Collections.Generic;
using System.IO;

using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Helpers;

using Ox.CallBackLibrary;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Helper;
using Ox.ExcelConnector.CallBackClass;
using Ox.ExcelConnector.Properties;
using Ox.ExcelConnector.Resources;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;

using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;

using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.ExcelConnector.Helpers
{
	public sealed class ImportProductHelper : OxObject
	{
		#region Delegate - Event - ItemProcessedHandler

		/// <summary>
		/// Raised with the row's ItemSKU as itemName.
		/// </summary>
		public delegate void ItemProcessedHandler(object sender, string itemName);

		#endregion Delegate - Event - ItemProcessedHandler

		#region Event

		/// <summary>
		/// Handed on to the data table entity in the core Import, so its inner callback actions
		/// reach subscribers of this helper.
		/// </summary>
		public event CallBackInnerActionHandler CallBackInnerAction;

		/// <summary>
		/// Raised once per row that passes the first status check, after any update attempt,
		/// including rows whose validation failed.
		/// </summary>
		public event ItemProcessedHandler NewItemProcessed;

		#endregion Event

		#region Properties

		#region UpdatedProductsCount

		/// <summary>
		/// Rows whose Update returned int.MaxValue; reset to zero at the start of each core Import.
		/// </summary>
		private int _updatedProductsCount;

		public int UpdatedProductsCount { get { return _updatedProductsCount; } }

		#endregion UpdatedProductsCount

		#region ImportedProductsCount

		/// <summary>
		/// Rows whose Update returned a non-zero value other than int.MaxValue.
		/// </summary>
		private int _importedProductsCount;

		public int ImportedProductsCount { get { return _importedProductsCount; } }

		#endregion ImportedProductsCount

		#region UpdatedData

		public int UpdatedData
		{
			// Total products written, imported plus updated; image counts are not included.
			get { return _importedProductsCount + _updatedProductsCount; }
		}

		#endregion UpdatedData

		#endregion Properties

		/// <summary>
		/// Number of rows loaded by the last core Import; the denominator in FormatResult and in
		/// the "current/total" progress text.
		/// </summary>
		private int _dataCount;

		public IList<IResult> Import(IOxBackgroundWorker backgroundWorker, string schemaFileName, string inputFileName, string worksheetName)
		{
			var results = new List<IResult>();

			// The embedded schema resource is written to the path only when neither existence
			// check finds the file.
			if (!FilesUtils.Exists(schemaFileName) && !File.Exists(schemaFileName))
			{
				File.WriteAllBytes(schemaFileName, FilesResources.SageFacturaPlus);
			}

			// A missing input file ends the call with one error result, before any schema is
			// loaded.
			if (!FilesUtils.Exists(inputFileName))
			{
				results.Add(ResultServiceHelper.NewError(SR.FileNotExist, inputFileName));
				return results;
			}

			results.Add(ResultServiceHelper.FormatNewResultOK(SR.FileName, inputFileName));

			using (var schemaEntity = ConnectorHelper.LoadSchema<IExcelConnector>(schemaFileName))
			{

				// Guarantees the schema holds a SageFacturaPlusCategoryCallBack: one is added only
				// if none is already present, so an existing one is never duplicated.
				bool isAdd = true;

				foreach (var item in schemaEntity.MapEntityCallBacks)
				{
					if (item is SageFacturaPlusCategoryCallBack)
					{
						isAdd = false;
					}
				}

				if (isAdd)
				{
					schemaEntity.Add(new SageFacturaPlusCategoryCallBack());
				}

				// scheduler is false here, so the core Import neither appends the FormatResult
				// summary nor frees its entity.
				results.AddRange(Import(backgroundWorker, schemaEntity, inputFileName, worksheetName, false));
			} 

			return results;
		}

		/// <summary>
		/// Scheduled variant: a missing input file yields a warning, not an error, and the schema
		/// file name is derived from the caller's account id.
		/// </summary>
		public IList<IResult> ImportOpenScriptScheduler(IOxBackgroundWorker backgroundWorker, string schemaFileName, string inputFileName, string worksheetName)
		{
			var results = new List<IResult>();

			if (!FilesUtils.Exists(inputFileName))
			{
				results.Add(ResultServiceHelper.FormatNewWarning(STRUtils.Format(SR.FileNotExist, inputFileName)));
				return results;
			}

			using (var schemaEntity = ConnectorHelper.LoadSchema<IExcelConnector>(Ox.WinCRUDServices.Helpers.Misc.OpenScriptProductImportSchemaFileName(schemaFileName, InnerServicesHelper.Identity.AccountId)))
			{
				if (schemaEntity.IsError)
				{
					results.Add(ResultServiceHelper.NewError(SR.ExecuteImportProductsProcedure));
					return results;
				}

				foreach (var item in schemaEntity.MapEntityCallBacks)
				{
					// Image callbacks are switched to scheduled mode with forced transformation
					// turned off before the import runs.
					if (item is OxItemImageCallBack)
					{
						((OxItemImageCallBack)item).ForceTransformation = false;
						((OxItemImageCallBack)item).IsScheduled = true;
					}
				}

				results.AddRange(Import(backgroundWorker, schemaEntity, inputFileName, worksheetName, true));
			}

			return results;
		}

		public IList<IResult> Import(IOxBackgroundWorker backgroundWorker, ISchemaEntity schema, string inputFileName, string worksheetName, bool scheduler)
		{
			var results = new List<IResult>();

			SettingConnectorExcel setting = (SettingConnectorExcel)schema.Setting;

			// MinimumRows is set on the schema's setting before the connector is created from it.
			setting.MinimumRows = 0;
			var excelProductConnector = (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(setting, inputFileName, String.Empty);

			if (excelProductConnector.Result.IsError)
			{
				results.Add(excelProductConnector.Result);
				return results;
			}
			
			// Worksheet choice: in scheduler mode, the schema's worksheet name wins if the
			// workbook contains it; otherwise a non-empty worksheetName argument is used;
			// otherwise the connector's own default stays.
			if (scheduler && setting != null && (!STRUtils.IsNullOrEmpty(setting.WorkSheetName)) && ((new List<string>(excelProductConnector.WorkSheetNameCollection)).Contains(setting.WorkSheetName)))
			{
				excelProductConnector.WorkSheetName = setting.WorkSheetName;
			}
			else if (!STRUtils.IsNullOrEmpty(worksheetName))
			{
				excelProductConnector.WorkSheetName = worksheetName;
			}

			results.AddRange(Import(backgroundWorker, excelProductConnector, schema, scheduler));

			// The connector is disposed once the core import returns.
			excelProductConnector.Dispose();

			return results;
		}

		public IList<IResult> Import(IOxBackgroundWorker backgroundWorker, IExcelConnector connector, ISchemaEntity Schema, bool scheduler)
		{
			var results = new List<IResult>();

			DataTableEntity entity = null;

			// Decides below whether progress goes to the view events service when no background
			// worker is given.
			bool isOnline = DataApplicationHelper.IsDisplayRunningTasks();

			System.Data.DataTable linkedProductTable = null;

			// The linked-product table is only loaded outside tech mode. When it has rows, a flag
			// is passed to Update, and "not found" failures get their own messages.
			if (!DataApplicationHelper.IsTechMode())
			{
				linkedProductTable = InnerProductHelper.ProductLinkedToERPExistInDB(InnerServicesHelper.Identity);
			}

			try
			{
				// Resets the product counters and ImportImageHelper's static image counters
				// together, so FormatResult reflects only this run.
				Ox.ExcelConnector.Helpers.ImportImageHelper.UpdatedImagesCount = Ox.ExcelConnector.Helpers.ImportImageHelper.ImportedImagesCount = _updatedProductsCount = _importedProductsCount = 0;

				#region Init
				SettingConnectorExcel setting = (SettingConnectorExcel)Schema.Setting;

				// Loads every row from 1 to connector.Count through the schema mapping, with the
				// Update load option.
				entity = connector.GetDataTableEntity<DataPlugProductEntity>(Schema, 1, connector.Count, LoadMappingOption.Update);
				_dataCount = entity.Rows.Count;

				#endregion

				if (_dataCount > 0)
				{
					#region Create Product

					entity.CallBackInnerAction += CallBackInnerAction;
					entity.SchemaEntity.Tag = backgroundWorker;
					entity.CleanString = Settings.Default.ImportProductCleanString;
					// When the sheet's first row holds column names, data starts at row 2.
					entity.StartIndexRow = setting.GetColumnName ? 2 : 1;

		
					// Pack sizing. With the defaults, 2500 rows is under split, so a single pack
					// of 2500 is made, while 25000 rows give nbPack = ceil(25000/1000) = 25. Tech
					// mode takes both sizes from the application settings. If eachPack is 0 and
					// the row count reaches split, nbPack stays 1 with a pack size of 0.
					int nbPack = 1;
					int split = 10000;
					int eachPack = 1000;

					if (DataApplicationHelper.IsTechMode())
					{
						split = DataApplicationHelper.GetRecordsToProcess();
						eachPack = DataApplicationHelper.GetSplitForEach();
					}

					if (_dataCount < split)
					{
						eachPack = _dataCount;
					}
					else
					{
                        if (eachPack != 0)
                        {
                            nbPack = Convert.ToInt32(Math.Ceiling((double)(_dataCount) / (double)(eachPack)));
                        }
					}

					if (_dataCount < split)
					{
						eachPack = _dataCount;
					}
					else
					{
                        if (eachPack != 0)
                        {
                            nbPack = Convert.ToInt32(Math.Ceiling((double)(_dataCount) / (double)(eachPack)));
                        }
					}
			
					// 1-based count of processed rows, used as the progress value.
					int current = 1;

					for (int i = 0; i < nbPack; i++)
					{
						// Pack i covers eachPack rows starting at row offset i * eachPack.
						var entries = entity.RowsToEntities<DataPlugProductEntity>(false, (i * eachPack), eachPack, backgroundWorker);

						foreach (IDataResult<DataPlugProductEntity> result in entries)
						{
							// Rows are accepted when they have no error or only the 1001 sub-code
							// error. Accepted rows with a non-200 status are still recorded. All
							// other rows are recorded at the else branch and skipped.
							if (!result.IsError || ((result.IsError) && (result.StatusSubCode == 1001)))
							{
								if (result.StatusCode != 200)
								{
									results.Add(result);
								}

								// service validation
								IResult resultValidate = ServiceValidatorHelper.ValidateEntity(result.Data);

								// A row that fails validation is recorded and not written, but
								// still counts toward progress and the NewItemProcessed event.
								if (resultValidate.IsError || resultValidate.StatusCode != 200)
								{
									results.Add(resultValidate);
								}
								else
								{
								using (var productService = new ProductApplicationService())
								{
									List<IITCCritere> critere = new List<IITCCritere>();

									// With ProductOxIDIsKey, products are matched by ValnetiaID
									// alone. Otherwise they are matched by ItemSKU, plus Language
									// and variant fields when those apply.
									if (setting.ProductOxIDIsKey)
									{
										critere.Add(new ITCEqualExpression("ValnetiaID", result.Data.ValnetiaID));
									}
									else
									{
										critere.Add(new ITCEqualExpression("ItemSKU", result.Data.ItemSKU));

										if (setting.ProductLanguageIsKey || setting.ProductOxIDIsKey)
										{
											// When language is a key, each category that has a
											// name takes the product's language, so category
											// lookups use that language.
											if (result.Data.ProductLanguage != null)
											{
												critere.Add(new ITCEqualExpression("Language", result.Data.ProductLanguage));
												if (!STRUtils.IsNullOrEmpty(result.Data.Category1.Name))
												{
													result.Data.Category1.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category2.Name))
												{
													result.Data.Category2.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category3.Name))
												{
													result.Data.Category3.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category4.Name))
												{
													result.Data.Category4.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category5.Name))
												{
													result.Data.Category5.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category6.Name))
												{
													result.Data.Category6.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category7.Name))
												{
													result.Data.Category7.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category8.Name))
												{
													result.Data.Category8.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category9.Name))
												{
													result.Data.Category9.Language = result.Data.ProductLanguage;
												}
												if (!STRUtils.IsNullOrEmpty(result.Data.Category10.Name))
												{
													result.Data.Category10.Language = result.Data.ProductLanguage;
												}
											}
										}
									
										// A variant row is matched by its parent SKU plus each
										// option value code present, for up to three codes.
										if (!STRUtils.IsNullOrEmpty(result.Data.ParentItemSKU))
										{
											critere.Add(new ITCEqualExpression("ParentItemSKU", result.Data.ParentItemSKU));
											
											if (result.Data.OptionValues1 != null && !STRUtils.IsNullOrEmpty(result.Data.OptionValues1.Code))
											{
												critere.Add(new ITCEqualExpression("OptionValueCode1", result.Data.OptionValues1.Code));
											}
											if (result.Data.OptionValues2 != null && !STRUtils.IsNullOrEmpty(result.Data.OptionValues2.Code))
											{
												critere.Add(new ITCEqualExpression("OptionValueCode2", result.Data.OptionValues2.Code));
											}
											if (result.Data.OptionValues3 != null && !STRUtils.IsNullOrEmpty(result.Data.OptionValues3.Code))
											{
												critere.Add(new ITCEqualExpression("OptionValueCode3", result.Data.OptionValues3.Code));
											}
										}
					
									}
									// When images are not imported, InitImages is called on the
									// entity before the update.
									if (!setting.ImportImage)
									{
										result.Data.InitImages();
									}

									// Image columns from the import sheet override the entity's
									// image file names when they are non-empty.
									if (!STRUtils.IsNullOrEmpty(result.Data.DataPlugImportBigImage))
									{
										result.Data.BigImgFileName = result.Data.DataPlugImportBigImage;
									}
									if (!STRUtils.IsNullOrEmpty(result.Data.DataPlugImportSmallImage))
									{
										result.Data.SmallImgFileName = result.Data.DataPlugImportSmallImage;
									}
									// With tax engine version 1, the tax rate, ecotax and tax
									// country fields are cleared before the update.
									if (InnerServicesHelper.DataAccount.TaxEngineVersion == 1)
									{
										result.Data.TaxRate = null;
										result.Data.EcotaxTI = null;
										result.Data.TaxCountryISOCode = null;
									}

									// All criteria are ANDed, so a product must match every one of
									// them to be updated.
									IDataResult<int> resultUpdate = productService.Update(new ITCAndJunction(critere.ToArray()), result.Data, InnerServicesHelper.Identity, false, true, true, (linkedProductTable != null && linkedProductTable.Rows.Count > 0), false, false);

									// A 1001 failure while linked products exist is reported as
									// "not found" by SKU, or by ValnetiaID if the SKU is blank and
									// the id is non-zero. Otherwise nothing is recorded for it.
									if (resultUpdate.IsError && resultUpdate.StatusSubCode == 1001 && linkedProductTable != null && linkedProductTable.Rows.Count > 0)
									{
										if (!STRUtils.IsNullOrEmptyOrWhiteSpace(result.Data.ItemSKU))
										{
											results.Add(ResultServiceHelper.FormatNewError(SR.ProductItemSKUNotFound, result.Data.ItemSKU));
										}
										else
										{
											if (result.Data.ValnetiaID != null && result.Data.ValnetiaID != 0)
											{
												results.Add(ResultServiceHelper.FormatNewError(SR.ProductOxIDNotFound, result.Data.ValnetiaID));
											}
										}

									}
									else if (resultUpdate.IsError || resultUpdate.StatusCode != 200)
									{
										results.Add(resultUpdate);
									}
									else if (resultUpdate.Data != 0)
									{
										// int.MaxValue counts as an update and any other non-zero
										// value as an import. Zero counts as neither.
										if (resultUpdate.Data != int.MaxValue)
										{
											_importedProductsCount++;
										}
										else
										{
											_updatedProductsCount++;
										}
									}
							
								}
								}

								if (NewItemProcessed != null)
								{
									NewItemProcessed(this, result.Data.ItemSKU);
								}

								if (backgroundWorker != null)
								{
									backgroundWorker.ReportProgress(current++);

									// On cancellation, the results so far plus a 200 "canceled"
									// result are returned; the finally block still runs.
									if (backgroundWorker.CancellationPending)
									{
										ResultService cancel = new ResultService(200, SR.TaskCanceled);

										results.Add(cancel);
										return results;
									}
								}
								else if(isOnline && InnerServicesHelper.ViewEventsService != null)
								{
									InnerServicesHelper.ViewEventsService.ImportProductProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorOpenScript, STRUtils.Format("{0}/{1}", current++, _dataCount));
								}
							}
							else
							{
								results.Add(result);
							}
						} // foreach

						// Each pack's entities are freed before the next pack is loaded.
						ClassUtils.FreeAndNull(ref entries);

					} // for


					#endregion
				}
			}
			catch (Exception exc)
			{
				// Any exception becomes one error result and ends the import; rows already written
				// stay written.
				results.Add(ResultServiceHelper.NewError(OxErrorHelper.GetMessageException(exc, true)));
				return results;
			}
			finally
			{
				// Only scheduled runs append the summary text as an OK result and free the loaded
				// entity here.
				if (scheduler)
				{
					results.Add(ResultServiceHelper.NewResultOK(FormatResult()));
					ClassUtils.FreeAndNull(ref entity);
				}

				// The product view is refreshed on every exit path, including errors and
				// cancellation.
				Ox.ExcelConnector.Helpers.ViewEventsServiceHelper.RefreshProduct();
			}

			return results;
		}

		/// <summary>
		/// Builds a newline-separated summary. For example, 3 imported and 2 updated out of 10 rows
		/// gives the ProductsImported(3, 10) and ProductsUpdated(2, 10) lines. Image counts appear
		/// only when no product was imported or updated.
		/// </summary>
		public string FormatResult()
		{
			// Nothing counted at all gives the single "no products imported" message.
			if (_importedProductsCount == 0 && _updatedProductsCount == 0 && ImportImageHelper.ImportedImagesCount == 0 && ImportImageHelper.UpdatedImagesCount == 0)
			{
				return STRUtils.Format(SR.NoProductsImported);
			}

			string msg = String.Empty;

			if (_importedProductsCount != 0)
			{
				msg = STRUtils.Format(SR.ProductsImported, _importedProductsCount, this._dataCount);
			}
			if (_updatedProductsCount != 0)
			{
				if (msg.Length != 0)
				{
					msg += "\n";
				}
				msg += STRUtils.Format(SR.ProductsUpdated, _updatedProductsCount, this._dataCount);
			}
			if (Ox.ExcelConnector.Helpers.ImportImageHelper.UpdatedImagesCount != 0 && _importedProductsCount == 0 && _updatedProductsCount == 0)
			{
				if (msg.Length != 0)
				{
					msg += "\n";
				}
				msg += STRUtils.Format(SR.ImageUpdated, Ox.ExcelConnector.Helpers.ImportImageHelper.UpdatedImagesCount);
			}
			if (Ox.ExcelConnector.Helpers.ImportImageHelper.ImportedImagesCount != 0 && _importedProductsCount == 0 && _updatedProductsCount == 0)
			{
				if (msg.Length != 0)
				{
					msg += "\n";
				}
				msg += STRUtils.Format(SR.ImageImported, Ox.ExcelConnector.Helpers.ImportImageHelper.ImportedImagesCount);
			}
			return msg;
		}
	}
}
