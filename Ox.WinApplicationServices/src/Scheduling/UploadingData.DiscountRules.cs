/*
 * Pushes locally stored discount rules and linked-item deletions to a remote store service, then
 * mirrors the outcome in the local database through CRUD services. UploadDiscountRules selects
 * pending rules. It sends each active one as a link to a product price and hands each inactive one
 * to DeleteDiscountRule. DeleteProductLinkedItem follows the same remote-first, local-second
 * pattern for a product's linked item. Each remote call is timed through the shared startDateTime
 * and endDateTime fields, and its seconds are added to _uploadTime; _dataToDisplay is overwritten
 * with a caption for the item in progress. Local writes run between StartSession and AbortSession
 * on error or EndSession otherwise, and failures are appended to the caller's out_ResultService
 * list.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxSecurity.OxPrincipal;

using Ox.InternalConstants;
using Ox.ProxyApplicationServices.Services;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.CommonApplicationServices.Contracts;
using Ox.CRUDServices;
using Ox.CommonApplicationServices.Helper;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonCRUDServices.Contracts;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.WinApplicationServices.Scheduling
{
    public sealed partial class UploadingData : OxObject
    {
        /// <summary>
        /// Deletes one linked item of a product, first on the remote store and then locally. The
        /// remote entity pairs productID with the store id of the linked product. A remote failure
        /// is recorded and leaves the local row in place, yet the method still returns true. Only a
        /// failed local delete returns false, after aborting the session.
        /// </summary>
        public bool DeleteProductLinkedItem(int productID, DataProduct linkedProduct, IDataProductLinkedItems dataProductLinkedItem, IList<IResult> out_ResultService)
        {
            using (ProductLinkedItemCRUDService prdLinkedItemCRUDSvce = new ProductLinkedItemCRUDService())
            {
                using (var linkedProductEntity = LinkedProductsFactory.NewLinkedProductEntity())
                {

                    // Caption shared with the rest of the upload; here it is formatted with the
                    // linked item's SKU.
                    _dataToDisplay = String.Format(Resources.SR.DeleteLinkedItemToDisplay, linkedProduct.ItemSKU);
                    linkedProductEntity.Item.OxId = productID;
                    linkedProductEntity.LinkedItem.OxId = linkedProduct.ValnetiaId;



                    bool wsreturn = true;


                    // Only the remote call is timed: a call lasting 1.5 seconds adds 1.5 to
                    // _uploadTime, which keeps accumulating across the calls in this class.
                    startDateTime = DateTime.Now;
                    IDataResult<int> svceResult = _ProxyProductApplicationService.ProductDeleteLinkedItem(OxSecurityPrincipal.Principal.Identity, linkedProductEntity);
                    endDateTime = DateTime.Now;
                    _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                    //we can receive the "not found" error code 1001 as we send the delete twice on the web service. it's normal not to warn about it. 
                    if ((svceResult.IsError && svceResult.StatusSubCode != 1001) || ResultServiceHelper.IsMaintenanceMode(svceResult))
                    {
                        out_ResultService.Add(svceResult);
                        wsreturn = false;
                    }

                    // wsreturn gates the local delete, so the local row is removed only after the
                    // store accepted the delete or answered with sub code 1001.
                    if (wsreturn)
                    {

                        prdLinkedItemCRUDSvce.StartSession(OxSecurityPrincipal.Principal.Identity);
                        IDataResult<int> result = prdLinkedItemCRUDSvce.Delete(dataProductLinkedItem);

                        // A null result is treated as success and ends the session.
                        if (result != null && result.IsError)
                        {
                            out_ResultService.Add(result);
                            prdLinkedItemCRUDSvce.AbortSession(OxSecurityPrincipal.Principal.Identity);
                            return false;
                        }
                        else
                        {
                            prdLinkedItemCRUDSvce.EndSession(OxSecurityPrincipal.Principal.Identity);
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Copies the linked item's flags, position and quantity from the local row onto the V2
        /// entity. It then returns the outcome of the decimal quantity check for the linked item's
        /// SKU, and the error text names the parent item by its SKU. The caller must already have
        /// set the entity's Item and LinkedItem, since their SKUs are read here.
        /// </summary>
        private IResult createLinkedProductEntity(DataProductLinkedItems dataProductLinkedItem, ILinkedProductV2Entity linkedProductEntity)
        {
            linkedProductEntity.Fixed = dataProductLinkedItem.Fixed;
            linkedProductEntity.Compulsory = dataProductLinkedItem.Compulsory;
            linkedProductEntity.Deletable = dataProductLinkedItem.Deletable;
            linkedProductEntity.Offered = dataProductLinkedItem.Offered;
            linkedProductEntity.Position = dataProductLinkedItem.Position;
            linkedProductEntity.Quantity = linkedProductEntity.Quantity = dataProductLinkedItem.Quantity;

            return Helpers.InnerServicesHelper.CheckQtyDecimals(OxSecurityPrincipal.Principal.Identity, linkedProductEntity.LinkedItem.ItemSKU, linkedProductEntity.Quantity, IxdeNia.Sys.Utils.STRUtils.Format(Resources.SR.Item, linkedProductEntity.Item.ItemSKU) + Resources.SR.LinkedtemDecimalQtyUnauthorized);
        }


        /// <summary>
        /// Uploads pending discount rules and returns false on the first unrecoverable error.
        /// Errors from validation or from the remote update are recorded, and the loop moves on to
        /// the next rule. continueOnError is passed to ProductErrorContinuation and also changes
        /// which progress value is reported.
        /// </summary>
        public bool UploadDiscountRules(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool continueOnError)
        {
            int recordsToProcess;
            // Counters for this run start from zero; _uploadedDiscountRuleCount also feeds the
            // n/total progress text.
            _deletedDiscountRulePerProductPriceCount = _uploadedDiscountRuleCount = 0;
            // no limit defined, take the default value
            recordsToProcess = 100000;

            // In tech mode the row limit comes from DataApplicationHelper instead of the default.
            if (DataApplicationHelper.IsTechMode())
            {
                recordsToProcess = DataApplicationHelper.GetRecordsToProcess();
            }

            _deletedDiscountRuleCount = _uploadCustomerDiscountRuleCount = 0;

            try
            {

                using (ProductCRUDService prdCRUDSvce = new ProductCRUDService())
                {
                    using (DiscountRulesCRUDService dicRulesCRUDSvce = new DiscountRulesCRUDService())
                    {
                        // Selects rules that are not uploaded yet and have a price index, plus
                        // every inactive rule. An active rule can match only through the first
                        // half, so its PriceIndex is not null when it reaches the byte cast below.
                        ITCOrJunction cons = new ITCOrJunction(new ITCAndJunction(new ITCNullExpression("Uploaded"), new ITCNotNullExpression("PriceIndex")),
                        new ITCEqualExpression("Active", false));



                        // The rows are read into a list before the loop, so marking a rule as
                        // uploaded below does not change what this run iterates.
                        IList<IDataDiscountRules> dataDicRules = dicRulesCRUDSvce.Select(OxSecurityPrincipal.Principal.Identity, cons, "Active", recordsToProcess);
                        foreach (DataDiscountRules dataDiscountRule in dataDicRules)
                        {
                            _dataToDisplay = Resources.SR.DiscountRules;
                            // With a worker, progress is reported per rule with an incremented
                            // progressCount. Without one, a view event is raised only when a view
                            // events service exists and running tasks are displayed.
                            if (backgroundWorker != null) backgroundWorker.ReportProgress(progressCount++, dataDiscountRule.GetType());
                            else if (backgroundWorker == null && Helpers.InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks) Helpers.InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(Resources.SR.DiscountRules);

                            // Inactive rules are removed instead of uploaded. A failed local
                            // delete stops the whole upload, while a failed remote delete is only
                            // recorded and still counts as deleted here.
                            if (dataDiscountRule.Active == false)
                            {

                                if (!DeleteDiscountRule(dataDiscountRule, out_ResultService)) return false;
                                _deletedDiscountRulePerProductPriceCount++;
                            }
                            else
                            {
                                using (IDiscountRuleLinkToProductPriceEntity discountRuleLinkToProductPriceEntity = DiscountRuleFactory.NewDiscountRuleLinkToProductPriceEntity())
                                {
                                    using (IDiscountRuleEntity discountRuleEntity = DiscountRuleFactory.NewDiscountRuleEntity())
                                    {
                                        // Fills the rule entity from the local row before it is
                                        // attached to the link entity.
                                        createDiscountRuleEntity(dataDiscountRule, discountRuleEntity);
                                        discountRuleLinkToProductPriceEntity.DiscountRuleEntity = discountRuleEntity;

                                        // The product is re-read by id to get its store id and
                                        // product type; a failed read stops the upload.
                                        DataProduct datatProduct = (DataProduct)prdCRUDSvce.NewDataProduct(OxSecurityPrincipal.Principal.Identity);

                                        datatProduct.Id = dataDiscountRule.ProductID.Value;
                                        IDataResult<IDataProduct> resultSvce = prdCRUDSvce.Select(datatProduct);

                                        if (resultSvce.IsError)
                                        {
                                            out_ResultService.Add(resultSvce);
                                            return false;
                                        }

                                        datatProduct = resultSvce.ExtractData<DataProduct>();
                                        // The link targets the product by its store id and the
                                        // price slot by PriceIndex, cast to a byte.
                                        discountRuleLinkToProductPriceEntity.OxId = datatProduct.ValnetiaId;
                                        discountRuleLinkToProductPriceEntity.PriceIndex = (byte)dataDiscountRule.PriceIndex.Value;
                                        discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Active = dataDiscountRule.Active;

                                        IResult verifyEntityResult;
                                        // A rule that fails validation is recorded and skipped. It
                                        // is not sent, its row stays non-uploaded, and the
                                        // cancellation check below is not reached for it.
                                        verifyEntityResult = ServiceValidatorHelper.ValidateEntity(discountRuleLinkToProductPriceEntity);

                                        if (verifyEntityResult.IsError)
                                            out_ResultService.Add(verifyEntityResult);
                                        else
                                        {
                                            using (ProxyDiscountRuleApplicationService dicRuleSvce = new ProxyDiscountRuleApplicationService())
                                            {
                                                _dataToDisplay = Resources.SR.UploadingDiscountRules + " " + discountRuleLinkToProductPriceEntity.DiscountRuleEntity.Name;
                                                // computed application ID depends on the product type
                                                dicRuleSvce.AppId = GetProductAppId(datatProduct);
                                                startDateTime = DateTime.Now;
                                                // On success result.Data holds the store id of the
                                                // rule, which is saved below in ValnetiaId.
                                                IDataResult<int> result = dicRuleSvce.DiscountRuleLinkToProductPriceUpdate(OxSecurityPrincipal.Principal.Identity, discountRuleLinkToProductPriceEntity);
                                                endDateTime = DateTime.Now;
                                                _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                                                // A remote failure or a maintenance or error mode is
                                                // recorded, and ProductErrorContinuation receives
                                                // the product id and continueOnError. The rule stays
                                                // non-uploaded, so a later run selects it again.
                                                if (result.IsError || ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                                {
                                                    out_ResultService.Add(result);
                                                    ProductErrorContinuation(continueOnError, prdCRUDSvce, datatProduct.Id, out_ResultService);
                                                }
                                                else
                                                {
                                                    _uploadedDiscountRuleCount++;
                                                    // Progress text shows uploaded over total; for
                                                    // example, the third success out of 10 rules gives
                                                    // "3/10". The total comes from _discountRulesCount,
                                                    // which this method does not set.
                                                    if (backgroundWorker == null && Helpers.InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks) Helpers.InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(Resources.SR.DiscountRules + " " + STRUtils.Format("{0}/{1}", _uploadedDiscountRuleCount, _discountRulesCount));
                                                    dicRulesCRUDSvce.StartSession(OxSecurityPrincipal.Principal.Identity);
                                                    // Setting Uploaded takes the rule out of the
                                                    // non-uploaded half of the selection, and ValnetiaId
                                                    // keeps the store id that DeleteDiscountRule needs
                                                    // later.
                                                    dataDiscountRule.Uploaded = System.DateTime.Now;
                                                    dataDiscountRule.ValnetiaId = result.Data;
                                                    // A failed local update aborts the session and stops
                                                    // the upload, even though the store already holds
                                                    // the rule.
                                                    IDataResult<int> resultUpdate = dicRulesCRUDSvce.Update(dataDiscountRule);
                                                    if (resultUpdate != null && resultUpdate.IsError)
                                                    {
                                                        out_ResultService.Add(resultUpdate);
                                                        dicRulesCRUDSvce.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                        return false;
                                                    }
                                                    else
                                                    {
                                                        dicRulesCRUDSvce.EndSession(OxSecurityPrincipal.Principal.Identity);
                                                        // Without continueOnError the running progressCount
                                                        // advances; with it, a fixed value is reported
                                                        // instead.
                                                        if (backgroundWorker != null && !continueOnError)
                                                            backgroundWorker.ReportProgress(progressCount++);
                                                        // report progress for error only
                                                        else if (backgroundWorker != null & continueOnError)
                                                            backgroundWorker.ReportProgress(111);

                                                    }
                                                }
                                                // Cancellation is checked only after a rule has been
                                                // sent, whatever the outcome. It adds a
                                                // ResultService built with 200 and the canceled-task
                                                // text, then returns false.
                                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                                {
                                                    ResultService cancelResult = new ResultService(200, Resources.SR.TaskCanceled);
                                                    out_ResultService.Add(cancelResult);
                                                    return false;
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            finally
            {
                // The finally block runs on every exit, including early false returns and
                // exceptions, so a scheduled run always gets the summary of uploaded rules
                // appended.
                if (_scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultUploadedDiscountRules(false)));

            }

            return true;
        }

        /// <summary>
        /// Deletes one inactive discount rule on the store by its store id, then deletes the local
        /// row. A remote failure is recorded and the local row is kept, which leaves it matching
        /// the inactive half of the upload selection for a later run. The method still returns true
        /// then and returns false only when the local delete fails.
        /// </summary>
        public bool DeleteDiscountRule(DataDiscountRules l_DataDiscountRules, IList<IResult> out_ResultService)
        {
            using (DiscountRulesCRUDService dicRulesCRUDSvce = new DiscountRulesCRUDService())
            {
                using (ProxyDiscountRuleApplicationService dicRulesApplicationSvce = new ProxyDiscountRuleApplicationService())
                {
                    using (IDiscountRuleIdEntity discountRuleIdEntity = DiscountRuleFactory.NewDiscountRuleIdEntity())
                    {
                        // Caption for this step is the rule's name.
                        _dataToDisplay = l_DataDiscountRules.Name;
                        discountRuleIdEntity.OxId = l_DataDiscountRules.ValnetiaId;

                        bool wsreturn = true;

                        // A ValnetiaId of zero means the rule never reached the store, so only the
                        // local row is deleted.
                        if (discountRuleIdEntity.OxId != 0)
                        {
                            // Only the remote delete is timed, and its seconds are added to the
                            // shared _uploadTime.
                            startDateTime = DateTime.Now;
                            IDataResult<int> svceResult = dicRulesApplicationSvce.DiscountRuleDelete(OxSecurityPrincipal.Principal.Identity, discountRuleIdEntity);
                            endDateTime = DateTime.Now;
                            _uploadTime += (endDateTime - startDateTime).TotalSeconds;
                            //we can receive the "attribute does not exist" error code 1001 as we send the delete twice on the web service. it's normal not to warn about it. 
                            if ((svceResult.IsError && svceResult.StatusSubCode != 1001)
                                || ResultServiceHelper.IsMaintenanceMode(svceResult))
                            {
                                out_ResultService.Add(svceResult);
                                wsreturn = false;
                            }
                        }

                        // The local row is deleted only when the store call succeeded, answered
                        // 1001, or was skipped for a rule never uploaded.
                        if (wsreturn)
                        {

                            dicRulesCRUDSvce.StartSession(OxSecurityPrincipal.Principal.Identity);
                            IDataResult<int> result = dicRulesCRUDSvce.Delete(l_DataDiscountRules);
                            // A null result counts as success and ends the session.
                            if (result != null && result.IsError)
                            {
                                out_ResultService.Add(result);
                                dicRulesCRUDSvce.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                return false;
                            }
                            else
                            {
                                dicRulesCRUDSvce.EndSession(OxSecurityPrincipal.Principal.Identity);

                            }
                        }
                    }
                }
            }
            return true;
        }
    }
}
