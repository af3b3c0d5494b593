/*
 * Static helpers for products, tax data and sync bookkeeping, built on CRUD and application
 * services. Product deletion opens a session, removes dependent rows and then the product, and
 * aborts the session at the first failed step. Tax formulas are parsed with the two shared regexes
 * into DataTable rows; tax rule names come from a static cache that stays loaded until
 * DisposeDataUserTaxClasses clears it. Id lists from callers are normalized by SanitizeIdList
 * before they are formatted into the SQL update and delete statements at the end.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Ox.Sys.OxSecurity;
using Ox.ProxyApplicationServices.Services;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Helpers;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.CommonCRUDServices.Contracts;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Utils;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using System.Xml.Serialization;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.CommonApplicationServices.Helper;

namespace Ox.WinApplicationServices.Helpers
{
	#region InnerProductHelper Class

	public sealed class InnerProductHelper
	{
		#region Statics

		#region Regex

		/// <summary>
		/// Matches each brace block, lazily, so "{a}{b}" yields two matches rather than one
		/// spanning both.
		/// </summary>
		public static System.Text.RegularExpressions.Regex _Regex1 = new System.Text.RegularExpressions.Regex(@"\{.*?\}");
		/// <summary>
		/// Matches one bracketed field such as "[12]"; group 1 holds the text inside the brackets
		/// and must contain at least one character with no ']'.
		/// </summary>
		public static System.Text.RegularExpressions.Regex _Regex2 = new System.Text.RegularExpressions.Regex(@"\[([^]]+)\]");

		#endregion

		#region private static field

		/// <summary>
		/// Process-wide cache of tax rules, filled on first lookup by TaxRuleExists and shared by
		/// every later call whatever identity it uses.
		/// </summary>
		private static IList<IDataTaxRules> _DataTaxRules = null;

		#endregion

		#region static private function

		/// <summary>
		/// Frees the tax rule cache so the next TaxRuleExists call reloads the list from the
		/// service.
		/// </summary>
		public static void DisposeDataUserTaxClasses()
		{
			ClassUtils.FreeAndNull(ref InnerProductHelper._DataTaxRules);
		}

		#endregion

		#endregion

		#region static function

		/// <summary>
		/// Indicates if a product exists in the database
		/// </summary>
		/// <param name="identity"></param>
		/// <returns></returns>
		public static IDataResult<int> AnyProductAvailable(IWSIdentity identity)
		{
			// The result carries a count rather than a flag; the proxy is disposed as soon as the
			// call returns.
			using (ProxyProductApplicationService proxyProductApplicationService = new ProxyProductApplicationService())
			{
				return proxyProductApplicationService.ProductCount(identity);
			}
		}

		/// <summary>
		/// Deletes a product and its dependent rows. An optional online check runs first, then all
		/// deletions happen inside one session. The returned result is the product deletion result
		/// unless a later step fails.
		/// </summary>
		public static IDataResult<int> DeleteProduct(IWSIdentity identity, IDataProduct dtProduct, ProductCRUDService productCRUDService, bool checkOnline)
		{
			// On every successful path this result is replaced by the product delete result below;
			// SetResult only overwrites it on a failed step.
			IDataResult<int> ret = new DataResultService<int>();

			// The shop check is skipped in tech mode or when the caller passes checkOnline false.
			if (!DataApplicationHelper.IsTechMode() && checkOnline)
			{
				//Test if product exists on the web site
				if (dtProduct.ValnetiaId == 0)
				{
					//Read product to take the ValnetiaId
					IDataResult<IDataProduct> resD = productCRUDService.Select(dtProduct);
					// A failed read returns here, before any session has been opened, so there is
					// nothing to abort.
					if (resD.IsError) return ResultServiceHelper.NewDataResultEmptyError<int>(resD.ErrorDetails);
				}

				// A product with no ValnetiaId is treated as never sent online, so no shop check
				// is made.
				if (dtProduct.ValnetiaId != 0)
				{
					// Both the proxy and the entity are disposed when the check ends, whichever
					// branch returns.
					using (ProxyProductV2ApplicationService errProductApp = new ProxyProductV2ApplicationService())
					{
						using (IProductV2Entity prodEntity = EntityFactories.ProductFactory.NewProductV2Entity())
						{
							// The remote product is looked up by the local product's ValnetiaId.
							prodEntity.OxId = dtProduct.ValnetiaId;

							// An OK result with status 200 and sub-code 0 blocks deletion. A
							// failed call with sub-code 1001 lets deletion go on. Any other
							// failure is returned as an error.
							IDataResult<IProductV2Entity> errorResult = errProductApp.Product_Get(identity, prodEntity);
							if (errorResult.IsOk)
							{
								if (errorResult.StatusCode == 200 && errorResult.StatusSubCode == 0)
								{
									// The message names the SKU, followed by the language in
									// parentheses when one is set, for example "ABC123 (fr)".
									return ResultServiceHelper.NewDataResultEmptyError<int>(new string[] { STRUtils.Format(SR.CanDeleteProductExistsOnSite, errorResult.Data.ItemSKU + (STRUtils.IsNullOrEmpty(errorResult.Data.ProductLanguage) ? "" : " (" + errorResult.Data.ProductLanguage + ")")) });
								}
							}
							else if (errorResult.StatusSubCode != 1001)
							{
								return ResultServiceHelper.NewDataResultEmptyError<int>(errorResult.ErrorDetails);
							}
						}
					}
				}
			}

			//Start transaction
			SessionHelper.StartSession(identity, true);

			#region Delete Packaging

			//Delete Packaging
			using (ProductPackagingCRUDService productPackagingCRUDService = new ProductPackagingCRUDService())
			{
				// The session is already open here. Each step below calls AbortSession and returns
				// on its first error, so EndSession is reached only when every step succeeds.
				using (ITCEqualExpression critFilter = new ITCEqualExpression("ProductID", dtProduct.Id))
				{
					// Packaging rows are matched on ProductID; an empty or null list skips the
					// loop.
					IList<IDataProductPackaging> lProdPackag = productPackagingCRUDService.Select(identity, critFilter, null);
					if (CollectionUtils.IsElementListe(lProdPackag))
					{
						//Delete
						foreach (IDataProductPackaging pack in lProdPackag)
						{
							// Rows are deleted one by one; rows deleted before a failure are not
							// restored by this method.
							IDataResult<int> resPack = productPackagingCRUDService.Delete(pack);
							if (resPack.IsError)
							{
								SessionHelper.AbortSession(identity);
								ret.SetResult(resPack);

								return ret;
							}
						}
					}
				}
			}

			#endregion

			#region Delete ProductLinkedItems

			//Delete linked items
			using (ProductLinkedItemCRUDService productLinkedItemsCRUDService = new ProductLinkedItemCRUDService())
			{
				// Linked items are matched on ProductID, the items this product points to;
				// DeleteProductLinkedItem covers the reverse direction.
				using (ITCEqualExpression critFilter = new ITCEqualExpression("ProductID", dtProduct.Id))
				{
					IList<IDataProductLinkedItems> lProdLink = productLinkedItemsCRUDService.Select(identity, critFilter, null);
					if (CollectionUtils.IsElementListe(lProdLink))
					{
						//Delete
						foreach (IDataProductLinkedItems link in lProdLink)
						{
							IDataResult<int> resLink = productLinkedItemsCRUDService.Delete(link);
							if (resLink.IsError)
							{
								SessionHelper.AbortSession(identity);
								ret.SetResult(resLink);

								return ret;
							}
						}
					}
				}
			}

			#endregion

			#region Delete Product

			//Delete Product
			ret = productCRUDService.Delete(dtProduct);
			// Only the product deletion result is kept in ret; the later steps touch ret only to
			// report their own errors.
			if (ret.IsError)
			{
				SessionHelper.AbortSession(identity);

				return ret;
			}

			#endregion

			#region Delete Data Ext

			//Delete DataExt
			using (ProductExtCRUDService productExtCRUDService = new ProductExtCRUDService())
			{
				// The extension row is removed after the product row, still inside the same
				// session.
				using (ITCEqualExpression critFilter = new ITCEqualExpression("ProductID", dtProduct.Id))
				{
					IList<IDataProductExt> lProductExt = productExtCRUDService.Select(identity, critFilter);
					if (CollectionUtils.IsElementListe(lProductExt))
					{
						// Only the first extension row returned is deleted, even if the select
						// returns more than one.
						IDataProductExt dataProdExt = lProductExt[0];
						
						IDataResult<IDataProductExt> resDataProdExt = productExtCRUDService.Delete(dataProdExt);
						if(resDataProdExt.IsError)
						{
							SessionHelper.AbortSession(identity);
							ret.SetResult(resDataProdExt);

							return ret;
						}
					}
				}
			}

			#endregion


			#region Delete DataQuantityPricesRules 

			using (ProductPricesCRUDService productPricesRulesCRUDService = new ProductPricesCRUDService())
			{
				// Price rules are selected by the product object rather than by a ProductID
				// filter, and a failed select aborts the session as well.
				using (IDataResult<IDataProductPricesList> resPricesList = productPricesRulesCRUDService.Select(identity, dtProduct))
				{
					if (resPricesList.IsError)
					{
						SessionHelper.AbortSession(identity);
						ret.SetResult(resPricesList);

						return ret;
					}
					else
					{
						// Each price rule is deleted in turn, and each delete result is disposed
						// after it is checked.
						foreach (IDataProductPrices dataQQPPrice in resPricesList.Data)
						{
							//Delete
							using (IDataResult<int> resDelQPP = productPricesRulesCRUDService.Delete(dataQQPPrice))
							{
								if (resDelQPP.IsError)
								{
									SessionHelper.AbortSession(identity);
									ret.SetResult(resDelQPP);

									return ret;
								}
							}
						}
					}
				}
			}

			#endregion

			#region Delete Reduction family

			//Delete Reduction family
			using (DiscountRulesCRUDService discountCRUDService = new DiscountRulesCRUDService())
			{
				// Discount rules are the last rows removed, matched on ProductID.
				using (ITCEqualExpression critFilter = new ITCEqualExpression("ProductID", dtProduct.Id))
				{
					IList<IDataDiscountRules> lDataDisc = discountCRUDService.Select(identity, critFilter, null);
					if (CollectionUtils.IsElementListe(lDataDisc))
					{
						//Delete
						foreach (IDataDiscountRules disc in lDataDisc)
						{
							IDataResult<int> resDisc = discountCRUDService.Delete(disc);
							if (resDisc.IsError)
							{
								SessionHelper.AbortSession(identity);
								ret.SetResult(resDisc);

								return ret;
							}
						}
					}
				}
			}

			#endregion

			//End transaction
			SessionHelper.EndSession(identity);

			// ret holds the result of productCRUDService.Delete, since no later successful step
			// replaces it.
			return ret;
		}

		/// <summary>
		/// This wrapper and the two below each create a CRUD service for a single call and dispose
		/// it before returning the DataTable.
		/// </summary>
		public static DataTable ProductLinkedToERPExistInDB(IWSIdentity identity)
		{
			using (ProductCRUDService productCRUDService = new ProductCRUDService())
			{
				return productCRUDService.ProductLinkedToERPExistInDB(identity);
			}
		}

		public static DataTable ProductLinkedToItemExistInDB(IWSIdentity identity)
		{
			using (ProductCRUDService productCRUDService = new ProductCRUDService())
			{
				return productCRUDService.ProductLinkedToItemExistInDB(identity);
			}
		}

		public static DataTable CustomerLinkedToERPExistInDB(IWSIdentity identity)
		{
			using (UserCRUDService userCRUDService = new UserCRUDService())
			{
				return userCRUDService.CustomerLinkedToERPExistInDB(identity);
			}
		}

		/// <summary>
		/// Removes linked-item rows whose LinkedProductID is the given id, meaning rows in other
		/// products that point to it. The method opens and ends no session itself. It returns Ok(0)
		/// even when nothing was found; the productCRUDService argument is not read here.
		/// </summary>
		public static IDataResult<int> DeleteProductLinkedItem(IWSIdentity identity, int linkedProductId, ProductCRUDService productCRUDService)
		{
			#region Delete ProductLinkedItems

			//Delete linked items
			using (ProductLinkedItemCRUDService productLinkedItemsCRUDService = new ProductLinkedItemCRUDService())
			{
				using (ITCEqualExpression critFilter = new ITCEqualExpression("LinkedProductID", linkedProductId))
				{
					IList<IDataProductLinkedItems> lProdLink = productLinkedItemsCRUDService.Select(identity, critFilter, null);
					if (CollectionUtils.IsElementListe(lProdLink))
					{
						//Delete
						foreach (IDataProductLinkedItems link in lProdLink)
						{
							IDataResult<int> resLink = productLinkedItemsCRUDService.Delete(link);
							if (resLink.IsError)
							{
								// The error result is returned as is after aborting the identity's
								// session, which the caller is expected to have open.
								SessionHelper.AbortSession(identity);
								return resLink;
							}
						}
					}
				}
			}

			#endregion

			return ResultServiceHelper.NewDataResultOk<int>(0);
		}

		/// <summary>
		/// Returns the tax amount of the row
		/// </summary>
		/// <param name="dataRow"></param>
		/// <param name="VATIncluded"></param>
		/// <returns></returns>
		public static double GetTaxAmountInRow(DataRow dataRow, bool? VATIncluded, IDataOrderDetail dataOrderDetail, ref bool? taxAmountProp)
		{
			// With a null row, 0 is returned and taxAmountProp is left as the caller passed it.
			if (dataRow != null)
			{
				// taxAmountProp is written back to the caller through ref before the amount is
				// chosen.
				taxAmountProp = Convert.ToBoolean(dataRow[SR.TaxAmountProp]);
				// VATIncluded must have a value here, because .Value is read without a check.
				double valueToReturn = VATIncluded.Value ? Convert.ToDouble(dataRow[SR.TaxAmountIncVAT]) : Convert.ToDouble(dataRow[SR.TaxAmountExcVAT]);
				// A proportional amount is per unit. For example, 0.5 with Quantity 4 and
				// PackagingQty 6 gives 0.5 × 4 × 6 = 12, or 2 when PackagingQty is null.
				// dataOrderDetail is only dereferenced when the flag is true.
				if (taxAmountProp.HasValue && taxAmountProp == true && dataOrderDetail.Quantity.HasValue)
				{
					valueToReturn *= dataOrderDetail.Quantity.Value;
					if (dataOrderDetail.PackagingQty.HasValue)
						valueToReturn *= dataOrderDetail.PackagingQty.Value;
				}
				return valueToReturn;
			}
			else
				return 0;		
		}

		/// <summary>
		/// Unlike the overload above, a null VATIncluded counts as false here and selects the
		/// amount excluding VAT, with no quantity scaling.
		/// </summary>
		public static double GetTaxAmountInRow(DataRow dataRow, WinCRUDServices.DataOrder dataOrder)
		{
			if (dataRow != null)
				return dataOrder.VATIncluded == true ? Convert.ToDouble(dataRow[SR.TaxAmountIncVAT]) : Convert.ToDouble(dataRow[SR.TaxAmountExcVAT]);
			else
				return 0;
		}

		/// <summary>
		/// Builds one row per tax entry of an XML list. Null or blank input gives a table with no
		/// columns.
		/// </summary>
		public static DataTable ProductTaxAmountDataTable(IWSIdentity identity, string amountTaxList)
		{
			DataTable dataTable = new DataTable();

			if (!STRUtils.IsNullOrEmptyOrWhiteSpace(amountTaxList))
			{
				// Any exception is swallowed. The caller then gets whatever columns and rows were
				// added before it, possibly an empty table.
				try
				{
					OrderTaxAmountListEntity lstOrderTaxAmount = SerializationUtils.LoadStrObjectXML<OrderTaxAmountListEntity>(amountTaxList);

					if (lstOrderTaxAmount != null && lstOrderTaxAmount.Count > 0)
					{
						dataTable.Columns.Add(new DataColumn(SR.TaxAmountName, typeof(string)));
						dataTable.Columns.Add(new DataColumn(SR.TaxAmountExcVAT, typeof(double)));
						dataTable.Columns.Add(new DataColumn(SR.TaxAmountIncVAT, typeof(double)));
						dataTable.Columns.Add(new DataColumn(SR.TaxAmountProp, typeof(bool)));
						dataTable.Columns.Add(new DataColumn(SR.TaxName, typeof(string)));
						dataTable.Columns.Add(new DataColumn(SR.TaxRate, typeof(double)));
						dataTable.Columns.Add(new DataColumn(SR.TaxRule, typeof(string)));
						// GetTaxFormulaInRow writes to "ValnetiaID", so this column must exist
						// before that call.
						dataTable.Columns.Add(new DataColumn("ValnetiaID", typeof(int)));

						for (int i = 0; i < lstOrderTaxAmount.Count; i++)
						{
							tax tx = lstOrderTaxAmount[i];
							DataRow dtRow = dataTable.NewRow();
							dtRow[SR.TaxAmountName] = tx.name;
							dtRow[SR.TaxAmountExcVAT] = tx.excvat;
							dtRow[SR.TaxAmountIncVAT] = tx.incvat;
							dtRow[SR.TaxAmountProp] = tx.prop;

							// With a null table, the formula is parsed into this same row instead
							// of creating new rows.
							if(!STRUtils.IsNullOrEmptyOrWhiteSpace(tx.f))
								InnerProductHelper.GetTaxFormulaInRow(identity, null, dtRow, tx.f);
							dataTable.Rows.Add(dtRow);
						}
					}
				}
				catch
				{
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Parses formula blocks shaped like "{[12][VAT][0.2][5]}". Given a table, it adds one new
		/// row per block that has at least three fields. Given only a row, every block writes into
		/// that row, so later blocks overwrite earlier values.
		/// </summary>
		public static void GetTaxFormulaInRow(IWSIdentity identity, DataTable dataTable, DataRow dtRow, string taxFormula)
		{
			MatchCollection matchTax = _Regex1.Matches(taxFormula);

			foreach (System.Text.RegularExpressions.Match tax in matchTax)
			{
				if (dataTable != null || dtRow == null)
					dtRow = dataTable.NewRow();

				// Groups[0] is the whole brace block, including the braces.
				string formula = tax.Groups[0].Value;
				MatchCollection taxDetail = _Regex2.Matches(formula);
				// Blocks with fewer than three bracketed fields are ignored entirely; a fourth
				// field is optional.
				if (taxDetail.Count > 2)
				{
					// Matching again on the field's own text, for example "[12]", extracts its
					// inner value "12" through group 1.
					MatchCollection taxElement = _Regex2.Matches(taxDetail[0].Value);
					if (taxElement.Count > 0)
					{
						foreach (System.Text.RegularExpressions.Match elt in taxElement)
						{
							dtRow["ValnetiaID"] = Convert.ToInt32(elt.Groups[1].Value);
						}
					}

					taxElement = _Regex2.Matches(taxDetail[1].Value);
					if (taxElement.Count > 0)
					{
						foreach (System.Text.RegularExpressions.Match elt in taxElement)
						{
							dtRow[SR.TaxName] = elt.Groups[1].Value;
						}
					}

					taxElement = _Regex2.Matches(taxDetail[2].Value);
					if (taxElement.Count > 0)
					{
						if (taxElement.Count > 0)
						{
							foreach (System.Text.RegularExpressions.Match elt in taxElement)
							{
								// The rate is written with '.' and converted with the current
								// culture, so the dot is swapped for the local decimal separator
								// first. "0.2" becomes 0.2 and is stored as the percentage 20.
								string strTaxVal = STRUtils.StringReplace(elt.Groups[1].Value, ".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, false);
								dtRow[SR.TaxRate] = Convert.ToDouble(strTaxVal) * 100;
							}
						}

						// The optional fourth field is a tax rule id. Its name is stored only when
						// TaxRuleExists finds a matching rule.
						if (taxDetail.Count > 3)
						{
							taxElement = _Regex2.Matches(taxDetail[3].Value);
							if (taxElement.Count > 0)
							{
								foreach (System.Text.RegularExpressions.Match elt in taxElement)
								{
									IDataTaxRules dtaxRul = InnerProductHelper.TaxRuleExists(identity, Convert.ToInt32(elt.Groups[1].Value), null);
									if (dtaxRul != null)
										dtRow[SR.TaxRule] = dtaxRul.Name;
								}
							}
						}
					}

					// In table mode the row is added only after all fields are set; in single-row
					// mode the caller adds the row.
					if (dataTable != null)
						dataTable.Rows.Add(dtRow);
				}
			}
		}

		/// <summary>
		/// Finds a tax rule by id or by name. Entries whose ValnetiaId is 0 never match, and the
		/// first match in list order wins.
		/// </summary>
		public static IDataTaxRules TaxRuleExists(IWSIdentity identity, int taxRuleId, string taxRuleName)
		{
			// The list is fetched once and kept in the static cache. If the service returns null,
			// the next call tries to fetch it again.
			if (InnerProductHelper._DataTaxRules == null)
			{
				using (TaxRuleApplicationService taxRuleApplicationService = new TaxRuleApplicationService())
				{
					InnerProductHelper._DataTaxRules = taxRuleApplicationService.TaxRuleGetList(identity);
				}
			}

			if (InnerProductHelper._DataTaxRules != null)
			{
				foreach (IDataTaxRules dataTaxRule in InnerProductHelper._DataTaxRules)
				{
					// Each entry is tested by id and then by name before moving on, so list order
					// decides which rule wins when different entries match each.
					if (dataTaxRule.ValnetiaId != 0 && dataTaxRule.ValnetiaId == taxRuleId)
						return dataTaxRule;

					if (dataTaxRule.ValnetiaId != 0 && dataTaxRule.Name == taxRuleName)
						return dataTaxRule;
				}
			}

			return null;
		}

		/// <summary>
		/// Looks up the tax rate record by the row's ValnetiaID and returns its ExternalID1.
		/// Returns null for a null row, a DBNull id or no record.
		/// </summary>
		public static string GetExternalID(IWSIdentity identity, DataRow dtRow)
		{
			if (dtRow != null && !DBUtils.IsDBNull(dtRow["ValnetiaID"]))
			{
				using (TaxRateApplicationService taxRateApplicationService = new TaxRateApplicationService())
				{
					IDataTaxRatesV2 taxRateRecord = taxRateApplicationService.TaxRateRecordExists(identity, Convert.ToInt32(dtRow["ValnetiaID"]));
					if (taxRateRecord != null)
						return taxRateRecord.ExternalID1;
				}
			}
			return null;
		}

		/// <summary>
		/// Performs the same lookup as GetExternalID and also returns ExternalID1.
		/// </summary>
		public static string GetExternalID1(IWSIdentity identity, DataRow dtRow)
		{
			if (dtRow != null && !DBUtils.IsDBNull(dtRow["ValnetiaID"]))
			{
				using (TaxRateApplicationService taxRateApplicationService = new TaxRateApplicationService())
				{
					IDataTaxRatesV2 taxRateRecord = taxRateApplicationService.TaxRateRecordExists(identity, Convert.ToInt32(dtRow["ValnetiaID"]));
					if (taxRateRecord != null)
						return taxRateRecord.ExternalID1;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns one row per valid brace block of the formula. Blank input gives a table with no
		/// columns, and parse exceptions are swallowed, leaving the rows built up to that point.
		/// </summary>
		public static DataTable ProductTaxPercentageDataTable(IWSIdentity identity, string taxFormula)
		{
			DataTable dataTable = new DataTable();

			if (!STRUtils.IsNullOrEmptyOrWhiteSpace(taxFormula))
			{
				try
				{
					dataTable.Columns.Add(new DataColumn(SR.TaxName, typeof(string)));
					dataTable.Columns.Add(new DataColumn(SR.TaxRate, typeof(double)));
					dataTable.Columns.Add(new DataColumn(SR.TaxRule, typeof(string)));
					dataTable.Columns.Add(new DataColumn("ValnetiaID", typeof(int)));

					InnerProductHelper.GetTaxFormulaInRow(identity, dataTable, null, taxFormula);
				}
				catch
				{
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Copies the main and ten additional image file names from the product extension data into
		/// the plug product. The returned result lets the caller see a failed read, in which case
		/// the product is left unchanged.
		/// </summary>
		public IResult UpdateImages(IWSIdentity identity, ProductApplicationService productApplicationService, DataPlugProductEntity product, IDataProduct dataProduct)
		{
			//Read additional images
			IDataResult<DataProductExt> dataProductExt = productApplicationService.ReadProductExt(identity, dataProduct.Id);
			if (!dataProductExt.IsError)
			{
				product.BigImgFileName = dataProductExt.Data.BigImgFileName;
				product.SmallImgFileName = dataProductExt.Data.SmallImgFileName;

				// The list is cleared and then, once its count is zero, refilled with ten empty
				// entries, so indexes 0 to 9 exist for the assignments below.
				if (product.ImageListIdCount() != 0)
					product.RemoveAllFromImageListId();

				if (product.ImageListIdCount() == 0)
				{
					for (int i = 0; i < 10; i++)
					{
						product.AddToImagesListId(null, null, null);
					}
				}

				// The first additional image also supplies the product's own zoom and thumbnail
				// names.
				product.ZoomImgFileName = product.ImagesList[0].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName1;
				product.ThumbnailImgFileName = product.ImagesList[0].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName1;
				product.ImagesList[0].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName1;

				product.ImagesList[1].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName2;
				product.ImagesList[1].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName2;
				product.ImagesList[1].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName2;

				product.ImagesList[2].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName3;
				product.ImagesList[2].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName3;
				product.ImagesList[2].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName3;

				product.ImagesList[3].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName4;
				product.ImagesList[3].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName4;
				product.ImagesList[3].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName4;

				product.ImagesList[4].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName5;
				product.ImagesList[4].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName5;
				product.ImagesList[4].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName5;

				product.ImagesList[5].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName6;
				product.ImagesList[5].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName6;
				product.ImagesList[5].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName6;

				product.ImagesList[6].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName7;
				product.ImagesList[6].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName7;
				product.ImagesList[6].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName7;

				product.ImagesList[7].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName8;
				product.ImagesList[7].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName8;
				product.ImagesList[7].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName8;

				product.ImagesList[8].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName9;
				product.ImagesList[8].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName9;
				product.ImagesList[8].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName9;

				product.ImagesList[9].ZoomImgFileName = dataProductExt.Data.AdditionalImageZoomImgFileName10;
				product.ImagesList[9].ThumbnailImgFileName = dataProductExt.Data.AdditionalImageThumbnailImgFileName10;
				product.ImagesList[9].ImgFileName = dataProductExt.Data.AdditionalImageImgFileName10;
			}

			return dataProductExt;
		}

		/// <summary>
		/// Splits a comma-separated id list and returns the ids re-printed in invariant form. For
		/// example, " 3 , 004,," gives "3,4". A single non-integer part such as "x" rejects the
		/// whole list, and blank or empty input gives null.
		/// </summary>
		private static string SanitizeIdList(string sID)
		{
			if (STRUtils.IsNullOrEmptyOrWhiteSpace(sID))
				return null;

			List<string> ids = new List<string>();
			foreach (string part in sID.Split(','))
			{
				string item = part.Trim();
				if (item.Length == 0)
					continue;

				long id;
				// NumberStyles.Integer allows surrounding spaces and a leading sign, so "+5"
				// becomes "5" and "-2" stays "-2".
				if (!long.TryParse(item, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out id))
					return null;
				ids.Add(id.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			// Only digits, signs and commas reach the SQL text built by the callers below.
			return ids.Count > 0 ? string.Join(",", ids) : null;
		}

		/// <summary>
		/// Marks the given products as sent now. facetsUpdated picks which other columns are reset.
		/// </summary>
		public static void UpdateProducts(string sID, bool facetsUpdated)
		{
			string idList = SanitizeIdList(sID);
			if (idList != null)
			{
				// This form clears the pending stock and reorder quantities.
				string strSql = @"UPDATE Products Set SentToValnetia = #SentToValnetia#, QtyInStockToAppend = NULL, QtyReorderToAppend = NULL WHERE ID IN ({0})";
				// This form clears the facet flag instead and leaves the pending quantities
				// untouched.
				string strSqlFacets = @"UPDATE Products Set SentToValnetia = #SentToValnetia#, FacetsNeedToUpdate=false WHERE ID IN ({0})";
				strSql = STRUtils.Format(strSql, idList);
				strSqlFacets = STRUtils.Format(strSqlFacets, idList);

				using (DataProduct dtProduct = new DataProduct())
				{
					using (var builder = new IxdeNia.Sys.ITCData.Data.Query.ITCOMQuery<DataProduct>(dtProduct.GetType(), false))
					{
						var manager = builder.ManagerDriver;
						// The statement is run through the reader path; the returned table is not
						// used and is freed at once.
						using (ITCSQLCommandBuilder requeteSqlCmd = new ITCSQLCommandBuilder(builder.ManagerDriver, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.ExecuteReader, facetsUpdated ? strSqlFacets : strSql, false))
						{
							// AppliedSqlFormat is called before SetValue fills the
							// #SentToValnetia# placeholder, and UpdateProduct keeps the same
							// order.
							requeteSqlCmd.AppliedSqlFormat();
							requeteSqlCmd.SetValue<DateTime?>("SentToValnetia", DateTime.Now);
							DataTable dataTable = requeteSqlCmd.ExecuteReaderDataTable();
							ClassUtils.FreeAndNull(ref dataTable);
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes sync rows from both sync tables, matched on ValnetiaID rather than on the local
		/// ID. Nothing runs when the id list is empty or rejected.
		/// </summary>
		public static void DeleteSyncData(string sID)
		{
			string idList = SanitizeIdList(sID);
			if (idList != null)
			{
				// The ids are matched against ValnetiaID here, not against a local ID column.
				string strSql = @"Delete from SyncTables WHERE ValnetiaID IN ({0})";
				strSql = STRUtils.Format(strSql, idList);

				using (DataSyncTables dataSync = new DataSyncTables())
				{
					using (var builder = new IxdeNia.Sys.ITCData.Data.Query.ITCOMQuery<DataSyncTables>(dataSync.GetType(), false))
					{
						var manager = builder.ManagerDriver;
						using (ITCSQLCommandBuilder requeteSqlCmd = new ITCSQLCommandBuilder(builder.ManagerDriver, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.ExecuteReader, strSql, false))
						{
							DataTable dataTable = requeteSqlCmd.ExecuteReaderDataTable();
							ClassUtils.FreeAndNull(ref dataTable);
						}
					}
				}


				// The same normalized id list is reused for the annex table, which is cleared in a
				// second, separate statement.
				strSql = @"Delete from SyncTablesAnnexe WHERE ValnetiaID IN ({0})";
				strSql = STRUtils.Format(strSql, idList);

				using (DataSyncTablesAnnexe dataSync = new DataSyncTablesAnnexe())
				{
					using (var builder = new IxdeNia.Sys.ITCData.Data.Query.ITCOMQuery<DataSyncTablesAnnexe>(dataSync.GetType(), false))
					{
						var manager = builder.ManagerDriver;
						using (ITCSQLCommandBuilder requeteSqlCmd = new ITCSQLCommandBuilder(builder.ManagerDriver, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.ExecuteReader, strSql, false))
						{
							DataTable dataTable = requeteSqlCmd.ExecuteReaderDataTable();
							ClassUtils.FreeAndNull(ref dataTable);
						}
					}
				}

			}
		}

		/// <summary>
		/// Stamps the given products with the current time and the process id, and clears their
		/// Error column.
		/// </summary>
		public static void UpdateProduct(string sID, string processID)
		{
			string idList = SanitizeIdList(sID);
			if (idList != null)
			{
				string strSql = @"UPDATE Products Set SentToValnetia = #SentToValnetia# , processID = #ProcessID#, Error = NULL WHERE ID IN ({0})";
				strSql = STRUtils.Format(strSql, idList);

				using (DataProduct dtProduct = new DataProduct())
				{
					using (var builder = new IxdeNia.Sys.ITCData.Data.Query.ITCOMQuery<DataProduct>(dtProduct.GetType(), false))
					{
						var manager = builder.ManagerDriver;
						using (ITCSQLCommandBuilder requeteSqlCmd = new ITCSQLCommandBuilder(builder.ManagerDriver, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.ExecuteReader, strSql, false))
						{
							requeteSqlCmd.AppliedSqlFormat();
							requeteSqlCmd.SetValue<DateTime?>("SentToValnetia", DateTime.Now);
							requeteSqlCmd.SetValue<string>("ProcessID", processID);
							DataTable dataTable = requeteSqlCmd.ExecuteReaderDataTable();
							ClassUtils.FreeAndNull(ref dataTable);
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets the sent timestamp on at most 100 products of the given process that still have
		/// one set. Blank process ids do nothing.
		/// </summary>
		public static void UpdateTOP100DataProduct(string processID)
		{
			if (!(STRUtils.IsNullOrEmptyOrWhiteSpace(processID)))
			{
				// TOP(100) limits one call to 100 rows, and the IS NOT NULL condition means rows
				// already reset are not counted again on a later call.
				string strSql = @"UPDATE TOP(100) Products Set SentToValnetia = NULL WHERE PROCESSID = #ProcessID# and SentToValnetia IS NOT NULL";
				using (DataProduct dtProduct = new DataProduct())
				{
					using (var builder = new IxdeNia.Sys.ITCData.Data.Query.ITCOMQuery<DataProduct>(dtProduct.GetType(), false))
					{
						var manager = builder.ManagerDriver;
						using (ITCSQLCommandBuilder requeteSqlCmd = new ITCSQLCommandBuilder(builder.ManagerDriver, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.ExecuteReader, strSql, false))
						{
							requeteSqlCmd.AppliedSqlFormat();
							requeteSqlCmd.SetValue<string>("ProcessID", processID);
							DataTable dataTable = requeteSqlCmd.ExecuteReaderDataTable();
							ClassUtils.FreeAndNull(ref dataTable);
						}
					}
				}
			}
		}

		#endregion
	}

	#endregion
}
