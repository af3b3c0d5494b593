/*
 * Keeps the linked-item rows of a product in step with incoming entities through the
 * WinCRUDServices product linked item CRUD service. Each public method builds its
 * where-expression, opens its own CRUD service in a using block and disposes it before returning.
 * UpdateProductLinkedItem looks a row up by product and linked product, then adds it, rewrites it
 * or only clears its ToDelete flag. That flag is set by SetAllProductLinkedItemToDelete on rows it
 * keeps, cleared again by UpdateProductLinkedItem for every row it writes, and the rows still
 * flagged are counted by GetProductLinkedItemToDelete.
 */
using System.Collections.Generic;
using System.Linq;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using ox = Ox.WinCRUDServices;
using ox2 = Ox.CommonCRUDServices.Contracts;

namespace Ox.WinApplicationServices.Services
{
    public class ProductLinkedItemsApplicationService : WinApplicationServices
    {
        #region Sessions Handling

        /// <summary>
        /// Each of the three session methods passes the identity unchanged to the matching static
        /// session helper on WinApplicationServices and keeps no state of its own.
        /// </summary>
        public void SessionAbort(IWSIdentity identity)
        {
            WinApplicationServices.AbortSession(identity);
        }

        public void SessionStart(IWSIdentity identity)
        {
            WinApplicationServices.StartSession(identity);
        }

        public void SessionEnd(IWSIdentity identity)
        {
            WinApplicationServices.EndSession(identity);
        }

        #endregion

        /// <summary>
        /// Stops at the first Delete or Update that fails and returns that result; rows handled
        /// before it keep their change and the remaining rows are not visited. On success the
        /// result data is 0, not the number of rows touched.
        /// </summary>
        public IDataResult<int> SetAllProductLinkedItemToDelete(IWSIdentity identity, int productID)
        {
            using (ITCEqualExpression x = new ITCEqualExpression("ProductID", productID))
            {
                using (ox.Services.ProductLinkedItemCRUDService productLinkedItemCRUDService = new ox.Services.ProductLinkedItemCRUDService())
                {
                    IList<ox.IDataProductLinkedItems> lstProductLinkedItems = productLinkedItemCRUDService.Select(identity, x);
                    // The foreach casts every row to the concrete DataProductLinkedItems, so a
                    // different IDataProductLinkedItems implementation would throw
                    // InvalidCastException here.
                    foreach (ox.DataProductLinkedItems dataProductLinkedItem in lstProductLinkedItems)
                    {
                        // A row whose Uploaded is null is deleted outright; a row with an Uploaded
                        // value is kept and only flagged, and a row already flagged is skipped
                        // with no write.
                        if (dataProductLinkedItem.Uploaded == null)
                        {
                            IDataResult<int> res = productLinkedItemCRUDService.Delete(dataProductLinkedItem);
                            if (res.IsError)
                            {
                                return (res);
                            }
                        }
                        else if (dataProductLinkedItem.ToDelete == false)
                        {
                            dataProductLinkedItem.ToDelete = true;

                            IDataResult<int> res = productLinkedItemCRUDService.Update(dataProductLinkedItem);

                            if (res.IsError)
                            {
                                return (res);
                            }
                        }
                    }
                }
            }
            return ResultServiceHelper.NewDataResultOk(0);
        }

        /// <summary>
        /// Returns every row whose ProductID equals sourceProductID, whatever its ToDelete flag;
        /// the single equality is placed in an AND junction before the select.
        /// </summary>
        public IList<ox.IDataProductLinkedItems> GetAllLinksOfProduct(IWSIdentity identity, int sourceProductID)
        {
            using (ITCEqualExpression x = new ITCEqualExpression("ProductID", sourceProductID))
            {
                using (ITCAndJunction exp = new ITCAndJunction())
                {
                    exp.Add(x);

                    using (ox.Services.ProductLinkedItemCRUDService productLinkedItemCRUDService = new ox.Services.ProductLinkedItemCRUDService())
                    {
                        IList<ox.IDataProductLinkedItems> lstProductLinkedItems = productLinkedItemCRUDService.Select(identity, exp);
                        return (lstProductLinkedItems);
                    }
                }
            }
        }

        /// <summary>
        /// Counts the product's rows whose ToDelete flag is still true by loading them and
        /// returning the list size, so the result is 0 when none match.
        /// </summary>
        public int GetProductLinkedItemToDelete(IWSIdentity identity, int productID)
        {
            using (ITCEqualExpression x = new ITCEqualExpression("ProductID", productID))
            using (ITCEqualExpression y = new ITCEqualExpression("ToDelete", true))
            using (ITCAndJunction exp = new ITCAndJunction())
            {
                exp.Add(x);
                exp.Add(y);
                using (ox.Services.ProductLinkedItemCRUDService productLinkedItemCRUDService = new ox.Services.ProductLinkedItemCRUDService())
                {
                    IList<ox.IDataProductLinkedItems> listLinkedItemRecordProductLinkedItem =
                        productLinkedItemCRUDService.Select(identity, exp);
                    return listLinkedItemRecordProductLinkedItem.Count;
                }
            }
        }

		/// <summary>
		/// Result data is 1 when a row was added or rewritten and 0 when the stored row already
		/// matched; a failing Add or Update puts its error into the result instead. The explicit
		/// cast throws InvalidCastException for any other ILinkedProductV2Entity implementation,
		/// while a null entity yields an OK result with data 0.
		/// </summary>
		public IDataResult<int> UpdateProductLinkedItem(IWSIdentity identity, ILinkedProductV2Entity productLinkedItem)
        {
            using (ox.Services.ProductLinkedItemCRUDService productLinkedItemCRUDService = InnerServicesHelper.ProductLinkedItemCRUDService())
            {
                LinkedProductV2Entity linkedProductEntity = (LinkedProductV2Entity)productLinkedItem;
                DataResultService<int> res = new DataResultService<int>(0);
                int nbRecordUpdated = 0;
                if (linkedProductEntity != null)
                {
                    // Null here covers both no matching row and more than one, so duplicate rows
                    // lead to a further Add rather than an update.
                    ox.DataProductLinkedItems dataProductLinkedItem = (ox.DataProductLinkedItems) DataProductLinkedItemRecordExist(identity, productLinkedItemCRUDService, linkedProductEntity);
                    if (dataProductLinkedItem == null)
                    {
                        dataProductLinkedItem = (ox.DataProductLinkedItems)productLinkedItemCRUDService.NewDataProductLinkedItem(identity);
                        CopyEntityToData(linkedProductEntity, dataProductLinkedItem);
                        dataProductLinkedItem.Uploaded = null;
                        IDataResult<int> resAdd = productLinkedItemCRUDService.Add(dataProductLinkedItem);
                        if(resAdd.IsError)
                            res.SetResult(resAdd);
                        else
                            res.Data = ++nbRecordUpdated;
                    }
                    else
                    {
                        // A throwaway record filled from the entity supplies a hash to compare
                        // with the stored row, so an entity with the same content causes no
                        // content write.
                        ox.DataProductLinkedItems dataProductLinkedItemNew = (ox.DataProductLinkedItems) productLinkedItemCRUDService.NewDataProductLinkedItem(identity);
                        CopyEntityToData(linkedProductEntity, dataProductLinkedItemNew);
                        if(dataProductLinkedItem.CompareHash() != dataProductLinkedItemNew.CompareHash())
                        {
                            CopyEntityToData(linkedProductEntity, dataProductLinkedItem);
                            // Clearing Uploaded puts a rewritten row in the same state as a new
                            // one, which SetAllProductLinkedItemToDelete deletes rather than
                            // flags.
                            dataProductLinkedItem.Uploaded = null;
                            IDataResult<int> resUpdate = productLinkedItemCRUDService.Update(dataProductLinkedItem);
                            if (resUpdate.IsError)
                                res.SetResult(resUpdate);
                            else
                                res.Data = ++nbRecordUpdated;
                        }
                        else
                        {
                            // Same content but flagged: only the flag is cleared so the row leaves
                            // the flagged set, and the data stays 0 because res starts at 0.
                            if(dataProductLinkedItem.ToDelete)
                            {
                                dataProductLinkedItem.ToDelete = false;
                                IDataResult<int> resUpdate = productLinkedItemCRUDService.Update(dataProductLinkedItem);
                                if (resUpdate.IsError)
                                    res.SetResult(resUpdate);
                                else if(res.Data < 0)
                                    res.Data = 0;
                            }
                        }
                    }
                }
                return res;
            }
        }

		/// <summary>
		/// Matches on ProductID and LinkedProductID together and returns a row only when exactly
		/// one matches; zero or several matches give null.
		/// </summary>
		private static ox.IDataProductLinkedItems DataProductLinkedItemRecordExist(IWSIdentity identity, ox.Services.ProductLinkedItemCRUDService productLinkedItemCRUDService, ILinkedProductV2Entity linkedProductEntity)
        {
			using (ITCEqualExpression whereProduct = new ITCEqualExpression("ProductID", linkedProductEntity.Item.OxId))
            using (ITCEqualExpression whereProductVariantCombination = new ITCEqualExpression("LinkedProductID", linkedProductEntity.LinkedItem.OxId))
            {
                List<IITCCritere> listoflist = new List<IITCCritere>();
                listoflist.Add(whereProduct);
                listoflist.Add(whereProductVariantCombination);
                using (ITCAndJunction x = new ITCAndJunction(listoflist.ToArray()))
                {
                    IList<ox.IDataProductLinkedItems> listProductLinkedItems =
                    productLinkedItemCRUDService.Select(identity, x);
                    if (listProductLinkedItems.Count == 1)
                    {
                        return (listProductLinkedItems[0]);
                    }
                    return (null);
                }
            }
        }

        /// <summary>
        /// Copying the entity fields and information into data
        /// </summary>
        /// <param name="linkedProductEntity">entity to copy from</param>
        /// <param name="dataProductLinkedItem">data to copy in</param>
        private void CopyEntityToData(LinkedProductV2Entity linkedProductEntity, ox.DataProductLinkedItems dataProductLinkedItem)
        {
			// Both ids are read through Item and LinkedItem, so each must be set and its OxId must
			// hold a value or this assignment throws.
			dataProductLinkedItem.ProductID = linkedProductEntity.Item.OxId.Value; 
			dataProductLinkedItem.LinkedProductID = linkedProductEntity.LinkedItem.OxId.Value;
			dataProductLinkedItem.Quantity = linkedProductEntity.Quantity;
			dataProductLinkedItem.Offered = linkedProductEntity.Offered;
			dataProductLinkedItem.Compulsory = linkedProductEntity.Compulsory;
			dataProductLinkedItem.Deletable = linkedProductEntity.Deletable;
			dataProductLinkedItem.Position = linkedProductEntity.Position;
			dataProductLinkedItem.Fixed = linkedProductEntity.Fixed;
			// Resetting ToDelete here means every row UpdateProductLinkedItem adds or rewrites
			// leaves the flagged set.
			dataProductLinkedItem.ToDelete = false;
        }
    }
}
