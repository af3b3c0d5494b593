/*
 * Removes advanced tax data for an identity, reporting each deletion to a wizard: tax rates, tax
 * rules, product tax classes and user tax classes. It also clears the deleted class names from the
 * products and users that referred to them. DeleteAdvancedTaxRates drives the whole run and acts
 * only when IsAdvancedTaxUploaded finds nothing uploaded. It walks the four record kinds in a
 * fixed order and deletes each record in its own session, calling DeleteProductTaxClass or
 * DeleteUserTaxClass after each tax class to rewrite matching products or users with a blank class
 * name. The first error at any step stops the run and is returned, and whatever was already
 * deleted stays deleted.
 */
using System.Collections.Generic;
using System.Linq;
using Ox.WinApplicationServices.WinEntity;

using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;

using Ox.CommonCRUDServices.Contracts;

using Ox.CommonApplicationServices;
using Ox.Sys.OxSecurity;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;

using Ox.Sys.OxServices.Contracts;


using Ox.CRUDServices.Helpers;


using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinApplicationServices.Services;

using DordeVel.UI.Wizard;

namespace Ox.WinApplicationServices.Helpers
{
    public sealed class InnerAdvancedTaxtHelper
    {
        /// <summary>
        /// Process-wide static list, released through DisposeDataUserTaxClasses.
        /// </summary>
        private static IList<IDataTaxRules> _DataTaxRules = null;


        static public void DisposeDataUserTaxClasses()
        {

            ClassUtils.FreeAndNull(ref _DataTaxRules);

        }
        /// <summary>
        /// Checks tax rates first and returns as soon as one is found, so the tax rule service is
        /// created only when no rate is uploaded. Each service is disposed by its using block
        /// before the next check.
        /// </summary>
        static public bool IsAdvancedTaxUploaded(IWSIdentity identity)
        {
            using (TaxRateApplicationService taxRateApplicationService = new TaxRateApplicationService())
            {
                if (taxRateApplicationService.IsAnyTaxRateUploaded(identity))
                    return true;
            }

            using (TaxRuleApplicationService taxRuleApplicationService = new TaxRuleApplicationService())
            {
                if (taxRuleApplicationService.IsAnyTaxRuleUploaded(identity))
                    return true;
            }

            return false;

        }
        /// <summary>
        /// When anything is already uploaded, the method deletes nothing, leaves both counters as
        /// they are and still returns OK. Otherwise both ref counters go up once per deleted
        /// record, and totalDeleted is reported to the wizard after each increase, so progress
        /// carries on from the caller's count. For example, entering with totalDeleted 5, the first
        /// deleted rate reports 6.
        /// </summary>
        static public IResult DeleteAdvancedTaxRates(OxWizard wizard,IWSIdentity identity,ref int advancedTaxesDeleted,ref int totalDeleted)
        {
            
            if (!IsAdvancedTaxUploaded(identity))
            {

                // Holds the latest step's result only for the error checks; the method ends by
                // returning a fresh OK result instead.
                IResult result = ResultServiceHelper.NewResultOK();

                #region TaxRates

                
                using (TaxRatesCRUDService taxRatesCRUDServices = new TaxRatesCRUDService())
                {
                 
                  
                    IList<IDataTaxRatesV2> dataTaxRates=taxRatesCRUDServices.Select(identity, null);
                    if (CollectionUtils.IsElementListe(dataTaxRates))
                    {
                        
                        
                        foreach (IDataTaxRatesV2 dataTaxRateV2 in dataTaxRates)
                        {
                            // Each record gets its own session, opened before its delete and ended
                            // after its counters move. A failure therefore aborts only the current
                            // record's session, while records deleted earlier stay deleted.
                            CRUDServices.Helpers.SessionHelper.StartSession(identity, true);
                           

                           
                            result = taxRatesCRUDServices.Delete(dataTaxRateV2);
                            if (result.IsError)
                            {

                                CRUDServices.Helpers.SessionHelper.AbortSession(identity);
                     
                                // Returning here skips the remaining rates and every later
                                // section, so rules and classes are left untouched after a rate
                                // fails.
                                return result;
                            }
                            wizard.ReportProgress(totalDeleted = totalDeleted + 1);
                            advancedTaxesDeleted = advancedTaxesDeleted + 1;
                            CRUDServices.Helpers.SessionHelper.EndSession(identity);
                        }
                    }
                }

                #endregion

                #region TaxRules

              
                using (TaxRulesCRUDService taxRulesCRUDServices = new TaxRulesCRUDService())
                {

                    IList<IDataTaxRules> dataTaxRules = taxRulesCRUDServices.Select(identity, null);
                    if (CollectionUtils.IsElementListe(dataTaxRules))
                    {
                       
                        foreach (IDataTaxRules dataTaxRule in dataTaxRules)
                        {
                            CRUDServices.Helpers.SessionHelper.StartSession(identity, true);
                           


                            // Rules are removed after rates and before the tax classes, following
                            // the same per-record session pattern as the rates.
                            result = taxRulesCRUDServices.Delete(dataTaxRule);
                            if (result.IsError)
                            {

                                CRUDServices.Helpers.SessionHelper.AbortSession(identity);
                               
                               
                                return result;
                            }

                            wizard.ReportProgress(totalDeleted = totalDeleted + 1);
                            advancedTaxesDeleted = advancedTaxesDeleted + 1;
                            CRUDServices.Helpers.SessionHelper.EndSession(identity);
                        }
                    }
                }
                #endregion

               


                #region ProductTaxClasses
                using (ProductTaxClassesCRUDService productTaxClassesCRUDService = new ProductTaxClassesCRUDService())
                {
                  
                    IList<IDataProductTaxClasses> dataProductTaxClasses = productTaxClassesCRUDService.Select(identity, null);
                    if (CollectionUtils.IsElementListe(dataProductTaxClasses))
                    {
                       
                        foreach (IDataProductTaxClasses dataProductTaxClass in dataProductTaxClasses)
                        {
                            CRUDServices.Helpers.SessionHelper.StartSession(identity, true);
                            result = productTaxClassesCRUDService.Delete(dataProductTaxClass);
                            if (result.IsError)
                            {

                                CRUDServices.Helpers.SessionHelper.AbortSession(identity);
                               
                                
                                return result;
                            }

                            wizard.ReportProgress(totalDeleted = totalDeleted + 1);
                            advancedTaxesDeleted = advancedTaxesDeleted + 1;
                            CRUDServices.Helpers.SessionHelper.EndSession(identity);

                            // Runs after the session for the class has ended. An error from
                            // clearing products is therefore returned without an AbortSession
                            // call, and the class itself stays deleted.
                            result = DeleteProductTaxClass(identity, dataProductTaxClass.Name);
                            if (result.IsError)
                                return result;
                            
                        }
                    }
                }

                #endregion

                #region UserTaxClasses
                using (UserTaxClassesCRUDService userTaxClassesCRUDService = new UserTaxClassesCRUDService())
                {

                    IList<IDataUserTaxClasses> dataUserTaxClasses = userTaxClassesCRUDService.Select(identity, null);
                    if (CollectionUtils.IsElementListe(dataUserTaxClasses))
                    {
                       
                        foreach (IDataUserTaxClasses userTaxClass in dataUserTaxClasses)
                        {
                            CRUDServices.Helpers.SessionHelper.StartSession(identity, true);
                            result = userTaxClassesCRUDService.Delete(userTaxClass);
                            if (result.IsError)
                            {

                                CRUDServices.Helpers.SessionHelper.AbortSession(identity);
                                
                               
                                return result;
                            }
                            advancedTaxesDeleted = advancedTaxesDeleted + 1;
                            wizard.ReportProgress(totalDeleted = totalDeleted + 1);
                            CRUDServices.Helpers.SessionHelper.EndSession(identity);
                            // As with product classes, users that still name the deleted class are
                            // rewritten outside the class's session, and a failure there ends the
                            // whole run.
                            result = DeleteUserTaxClass(identity, userTaxClass.Name);
                            if (result.IsError)
                                return result;
                        }
                    }
                }
                #endregion



                

               
            }
            return ResultServiceHelper.NewResultOK();

        }
        /// <summary>
        /// Selects products whose TaxClassName equals taxClassName and updates each one, matched by
        /// its ID, so that its TaxClass.Name is a single space. The foreach casts each selected
        /// element to DataProduct, so the list must hold that concrete type. The first failed
        /// update is returned at once, products already updated keep the cleared name, and an empty
        /// selection returns OK.
        /// </summary>
        static public IResult DeleteProductTaxClass(IWSIdentity identity, string taxClassName)
        {
            using (ProductApplicationService productApplicationService = new ProductApplicationService())
            {
                using (ProductCRUDService productApplicationCRUDServices = new ProductCRUDService())
                {

                    using (ITCEqualExpression pathCondition = new ITCEqualExpression("TaxClassName",taxClassName))
                    {
                        IList<IDataProduct> dataProducts = productApplicationCRUDServices.Select(identity, pathCondition, null, null);
                        if (CollectionUtils.IsElementListe(dataProducts))
                        {
                           
                            foreach (DataProduct dataProduct in dataProducts)
                            {
                                using (ITCEqualExpression itcEqualExression = new ITCEqualExpression("ID", dataProduct.Id))
                                {
                                    DataPlugProductEntity DataPlugProductEntityToSave = new DataPlugProductEntity();
                                    // Products whose TaxClassName is null, empty or whitespace are
                                    // not updated.
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataProduct.TaxClassName))
                                    {

                                        // The entity is filled from the selected product first,
                                        // and only TaxClass.Name is then changed here before the
                                        // update.
                                        productApplicationService.CopyDataProductToProductEntity(identity, dataProduct, DataPlugProductEntityToSave);
                                        DataPlugProductEntityToSave.TaxClass.Name = " ";

                                        IResult serviceResult = productApplicationService.Update(itcEqualExression, DataPlugProductEntityToSave, identity, null, true, true, false, false, true);
                                        if (serviceResult.IsError)
                                            return serviceResult;
                                    }


                                }
                            }
                        }
                    }

                }

            }
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Works like DeleteProductTaxClass, but for users: it selects users with the given
        /// TaxClassName, skips those whose class name is blank, and updates each one by ID with
        /// TaxClass.Name set to a single space. Elements are cast to DataUser, and the first failed
        /// update is returned while earlier updates remain.
        /// </summary>
        static public IResult DeleteUserTaxClass(IWSIdentity identity, string taxClassName)
        {
            using (UserApplicationService userApplicationService = new UserApplicationService())
            {
                using (UserCRUDService userApplicationCRUDServices = new UserCRUDService())
                {
                   
                    using (ITCEqualExpression pathCondition = new ITCEqualExpression("TaxClassName", taxClassName))
                    {


                        IList<IDataPlugUser> dataUsers = userApplicationCRUDServices.Select(identity, pathCondition);
                        if (CollectionUtils.IsElementListe(dataUsers))
                        {
                            
                            foreach (DataUser dataUser in dataUsers)
                            {
                                using (ITCEqualExpression itcEqualExression = new ITCEqualExpression("ID", dataUser.Id))
                                {
                                    DataPlugUserEntity dataPlugUser = new DataPlugUserEntity();
                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataUser.TaxClassName))
                                    {
                                        userApplicationService.CopyDataUserToDataPlugUserEntity(dataUser, dataPlugUser);
                                        dataPlugUser.TaxClass.Name = " ";

                                        IResult serviceResult = userApplicationService.Update(identity, itcEqualExression, dataPlugUser, true, true);
                                        if (serviceResult.IsError)
                                            return serviceResult;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            return ResultServiceHelper.NewResultOK();
        }
    }
}
