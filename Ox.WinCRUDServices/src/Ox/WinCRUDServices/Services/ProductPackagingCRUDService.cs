/*
 * Manages product packaging records: single-row insert, update, delete and lookup through the
 * WinCRUDService base, plus batch updates, counts and a grouped read. Add stamps Created and
 * Modified, and both update paths stamp Modified before writing. SelectPackagingList loads rows
 * through an identity-bound MiroVanList and splits consecutive rows that share product, user and
 * price IDs into DataProductPackagingList groups. It gives each group a default name and price
 * through DefaultPackagingName and DefaultPackagingPrice, which scan a quantity-sorted copy of the
 * same rows. The session methods only forward the caller's identity to SessionHelper.
 */
using System;
using System.Collections.Generic;
using Ox.CRUDServices;
using Ox.CRUDServices.Helpers;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    public class ProductPackagingCRUDService : WinCRUDService
    {
        /// <summary>
        ///méthode permettant de créer une instance de type IDataproductPackaging
        ///</summary>
        public IDataProductPackaging NewDataProductPackaging(IWSIdentity identity)
        {
            return new DataProductPackaging(identity);
        }

        /// <summary>
        /// Each packaging row read by a MiroVanList is created with the identity of the object that
        /// raises this callback; a sender without IAgregatIdentity makes the cast throw.
        /// </summary>
        private IDataProductPackaging NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataProductPackaging(((IAgregatIdentity)sender).Identity);
        }

        /// <summary>
        /// méthode d'ajout d'une productPackaging
        /// </summary>
        public IDataResult<int> Add(IDataProductPackaging productPackaging)
        {
            // Both timestamps receive one shared local-time value, so a new row starts with
            // Created equal to Modified.
            productPackaging.Modified = productPackaging.Created = DateTime.Now;
            DataProductPackaging dataProductPackaging = OxAbstractService.CastAndCheckInstance<DataProductPackaging, IDataProductPackaging>(productPackaging);
            IResult result = OMQueryInsert(dataProductPackaging);
            var keyValueResult = new DataResultService<int>(dataProductPackaging.Id);
            keyValueResult.SetResult(result);
            return keyValueResult;
        }
        public IDataResult<int> Update(IDataProductPackaging productPackaging)
        {
            // Only Modified is refreshed; Created keeps whatever the object already holds. Unlike
            // Add, the base update result is returned as is, not wrapped with the Id.
            productPackaging.Modified = DateTime.Now;
            var dataProductPackaging = OxAbstractService.CastAndCheckInstance<DataProductPackaging, IDataProductPackaging>(productPackaging);
            return OMQueryUpdate(dataProductPackaging);
        }

        /// <summary>
        /// méthode permettant la mise à jour de plusieurs packagings de produit à la fois
        /// </summary>
        public List<IDataResult<int>> Update(IDataProductPackagingList productPackagingList, ref int countUpdate)
        {
            // Results accumulate one per attempted row, in list order, so a caller can match them
            // to the rows it sent.
            List<IDataResult<int>> ResultList = new List<IDataResult<int>>();

            try
            {                
                productPackagingList.Modified = DateTime.Now;

                foreach (IDataProductPackaging dataPackaging in productPackagingList)
                {
                    // Only rows whose ToDelete is explicitly false are updated; both null and true
                    // are skipped, so a row never flagged either way is left untouched.
                    if (dataPackaging.ToDelete != null && dataPackaging.ToDelete == false)
                    {
                        var dataProductPackaging = OxAbstractService.CastAndCheckInstance<DataProductPackaging, IDataProductPackaging>(dataPackaging);

                        IDataResult<int> Result = OMQueryUpdate(dataProductPackaging);

                        ResultList.Add(Result);
                        // countUpdate is added to and never reset, so a caller reusing one
                        // variable across calls gets a running total. Example: starting at 3, two
                        // successful updates and one error leave it at 5.
                        if (Result.IsError == false)
                        {
                            countUpdate += 1;
                        }                        
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception ends the loop. Results already gathered stay in the list, and one
                // more entry is appended with key 0, code 500 and the exception message, so the
                // list can hold fewer entries than eligible rows.
                DataResultService<int> keyValueResult = null;
                keyValueResult = new DataResultService<int>(0);
                keyValueResult.SetResult(new ResultService(500, ex.Message));
                ResultList.Add(keyValueResult);
            }
            return ResultList;
        }
        
        public IDataResult<IDataProductPackaging> Select(IDataProductPackaging productPackaging)
        {
            var dataProductPackaging = OxAbstractService.CastAndCheckInstance<DataProductPackaging, IDataProductPackaging>(productPackaging);
            ResultService result = new ResultService();
            SelectData(dataProductPackaging, result);            
            return null;
        }

        public IList<IDataProductPackaging> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null)
        {
            using (MiroVanList<DataProductPackaging, IDataProductPackaging> dataProductPackagingList = new MiroVanList<DataProductPackaging, IDataProductPackaging>(identity))
            {
                // Ordering is applied only for a non-empty orderBy; otherwise the list keeps its
                // default order.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    dataProductPackagingList.OrderBy = orderBy;
                    dataProductPackagingList.IsOrderByActif = true;
                }
                dataProductPackagingList.NewInstanceCallBack = NewInstanceDataCILHandler;
                dataProductPackagingList.SelectByCritere(predicate);
                return dataProductPackagingList.FluxToList();
            }
        }

        /// <summary>
        /// Picks the name of the smallest-quantity packaging for one product and user that is not
        /// marked for deletion. Rows match on ProductID and UserID only, so packagings under
        /// different price IDs of the same product share one default; a null userID matches rows
        /// whose UserID is null. Example: quantities 6 (ToDelete true), 12 (null) and 24 (false)
        /// sort to 6, 12, 24, and the name of the 12 row is returned. No match, or every match
        /// marked true, gives null.
        /// </summary>
        internal string DefaultPackagingName(IList<IDataProductPackaging> dataProductPackagingsList, int productID, int? userID)
        {
            List<IDataProductPackaging> dataProductPackagings = new List<IDataProductPackaging>();
            foreach (IDataProductPackaging dataProductPackaging in dataProductPackagingsList)
            {
                if (dataProductPackaging.ProductID == productID && dataProductPackaging.UserID == userID)
                {
                    dataProductPackagings.Add(dataProductPackaging);
                }
            }
            // List.Sort is not stable, so packagings with equal Quantity may come out in any
            // order, and either of them could supply the default.
            dataProductPackagings.Sort((DataProductPackaging1, DataProductPackaging2) => DataProductPackaging1.Quantity.CompareTo(DataProductPackaging2.Quantity));
            foreach (IDataProductPackaging dataPackaging in dataProductPackagings)
            {
                if (dataPackaging.ToDelete == null || dataPackaging.ToDelete == false)
                {
                    return dataPackaging.DefaultPackagingName;
                }
            }
            return null;
        }

        /// <summary>
        /// Same selection as DefaultPackagingName, but it returns the chosen row's price. A chosen
        /// row whose price is null also yields null, which cannot be told apart from no match.
        /// </summary>
        internal double? DefaultPackagingPrice(IList<IDataProductPackaging> dataProductPackagingsList, int productID, int? userID)
        {
            List<IDataProductPackaging> dataProductPackagings = new List<IDataProductPackaging>();
            foreach (IDataProductPackaging dataProductPackaging in dataProductPackagingsList)
            {
                if (dataProductPackaging.ProductID == productID && dataProductPackaging.UserID == userID)
                {
                    dataProductPackagings.Add(dataProductPackaging);
                }
            }
            dataProductPackagings.Sort((DataProductPackaging1, DataProductPackaging2) => DataProductPackaging1.Quantity.CompareTo(DataProductPackaging2.Quantity));
            foreach (IDataProductPackaging dataPackaging in dataProductPackagings)
            {
                if (dataPackaging.ToDelete == null || dataPackaging.ToDelete == false)
                {
                    return dataPackaging.DefaultPackagingPrice;
                }
            }
            return null;
        }

        /// <summary>
        /// Grouping only compares neighbours, so rows for one product, user and price form a single
        /// group only if they arrive next to each other; the orderBy passed in decides that. Any
        /// exception, from the query or from the grouping, returns null, and so does a load that
        /// fails the CollectionUtils.IsElementListe check.
        /// </summary>
        public IList<IDataProductPackagingList> SelectPackagingList(IWSIdentity identity, IITCCritere predicate, string orderBy)
        {
            IList<IDataProductPackagingList> ResultList = null;
            try
            {
                using (MiroVanList<DataProductPackaging, IDataProductPackaging> dataProductPackagingList = new MiroVanList<DataProductPackaging, IDataProductPackaging>(identity))
                {
                    if (!STRUtils.IsNullOrEmpty(orderBy))
                    {
                        dataProductPackagingList.OrderBy = orderBy;
                        dataProductPackagingList.IsOrderByActif = true;
                    }
                    dataProductPackagingList.NewInstanceCallBack = NewInstanceDataCILHandler;
                    dataProductPackagingList.SelectByCritere(predicate);
                    IList<IDataProductPackaging> dataProductPackagings = dataProductPackagingList.FluxToList();
                    // A separate copy is sorted by quantity for the default lookups, so the loaded
                    // list that drives the grouping keeps its query order.
                    List<IDataProductPackaging> dataProductPackagingsOrdered = new List<IDataProductPackaging>();
                    foreach (IDataProductPackaging dataProductPackaging in dataProductPackagings)
                    {
                        dataProductPackagingsOrdered.Add(dataProductPackaging);
                    }
                    dataProductPackagingsOrdered.Sort((DataProductPackaging1, DataProductPackaging2) => DataProductPackaging1.Quantity.CompareTo(DataProductPackaging2.Quantity));

                    if (CollectionUtils.IsElementListe(dataProductPackagings))
                    {
                        ResultList = new List<IDataProductPackagingList>();
                        // The group header (product, price and user IDs, ToDelete, DisableDiscount
                        // and the two defaults) comes from the group's first row; every later
                        // group is built the same way from its own first row.
                        DataProductPackagingList dataProductPackageList = new DataProductPackagingList(dataProductPackagings[0].ProductID, dataProductPackagings[0].ProductPriceID, dataProductPackagings[0].UserID, dataProductPackagings[0].ToDelete, dataProductPackagings[0].DisableDiscount, DefaultPackagingPrice(dataProductPackagingsOrdered, dataProductPackagings[0].ProductID, dataProductPackagings[0].UserID), DefaultPackagingName(dataProductPackagingsOrdered, dataProductPackagings[0].ProductID, dataProductPackagings[0].UserID));
                        // Runs to Count - 1 because each step compares row i with row i + 1, and
                        // the last row is added after the loop. Example with rows A and B (product
                        // 1, user 1, price 1) and C (product 2): i = 0 adds A and continues; i = 1
                        // adds B, closes group {A, B} and opens one from C; after the loop C is
                        // added and {C} is closed. A single row skips the loop and becomes one
                        // group.
                        for (int i = 0; i < dataProductPackagings.Count - 1; i++)
                        {
                            dataProductPackageList.Add(dataProductPackagings[i]);
                            if (dataProductPackagings[i].ProductID == dataProductPackagings[i + 1].ProductID && dataProductPackagings[i].UserID == dataProductPackagings[i + 1].UserID && dataProductPackagings[i].ProductPriceID == dataProductPackagings[i + 1].ProductPriceID)
                            {
                                continue;
                            }
                            ResultList.Add(dataProductPackageList);
                            dataProductPackageList = new DataProductPackagingList(dataProductPackagings[i + 1].ProductID, dataProductPackagings[i + 1].ProductPriceID, dataProductPackagings[i + 1].UserID, dataProductPackagings[i + 1].ToDelete, dataProductPackagings[i + 1].DisableDiscount, DefaultPackagingPrice(dataProductPackagingsOrdered, dataProductPackagings[i + 1].ProductID, dataProductPackagings[i + 1].UserID), DefaultPackagingName(dataProductPackagingsOrdered,dataProductPackagings[i + 1].ProductID, dataProductPackagings[i + 1].UserID)); 
                        }
                        dataProductPackageList.Add(dataProductPackagings[dataProductPackagings.Count - 1]);
                        ResultList.Add(dataProductPackageList);
                    }
                    return ResultList;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// méthode de suppression d'un productPackaging
        /// </summary>
        public IDataResult<int> Delete(IDataProductPackaging productPackaging)
        {
            DataProductPackaging dataProductPackaging = OxAbstractService.CastAndCheckInstance<DataProductPackaging, IDataProductPackaging>(productPackaging);
            using (IResult Result = OMQueryDelete(dataProductPackaging))
            {
                var keyValueResult = new DataResultService<int>(dataProductPackaging.Id);
                keyValueResult.SetResult(Result);
                return keyValueResult;
            }
        }

        public int Count(IITCCritere predicate)
        {
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataProductPackaging>(predicate); 
        }

        public int CountDistinctProduct(IWSIdentity identity)
        {
            int result = 0;
            try
            {
                // This query object only supplies the driver name and connection string for the
                // raw table query below.
                ITCOMQuery<DataProductPackaging> query = new ITCOMQuery<DataProductPackaging>();
                IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande Commande = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande("SELECT DISTINCT ProductID FROM ProductPackaging", CommandType.Text);
                // The filter keeps only rows that have both a product ID and a price ID and belong
                // to the caller's account, and DISTINCT leaves one row per product, so the row
                // count equals the number of distinct products.
                var where = "ProductID IS NOT NULL AND ProductPriceID IS NOT NULL AND AccountsId = " + identity.AccountId;
                Commande.Where = where;
                var selectResult = new IxdeNia.Sys.ITCData.Data.Query.ITCDataTableQuery(query.NameDriver, query.ConnectionString, IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_Default).Select(Commande);
                if (selectResult != null && selectResult.Rows != null)
                {
                    // A null table or a null rows collection leaves the count at 0.
                    result =  selectResult.Rows.Count;
                }
            }
            catch
            {
                // Any failure is reported as 0, the same value as an account with no packaged
                // products.
                return 0;
            }
            return result;
        }
        /// <summary>
        /// méthode permettant de démarrer une session
        /// </summary>
        public void StartSession(IWSIdentity identity)
        {
            // The three session methods only forward the identity to SessionHelper; this service
            // keeps no session state of its own.
            SessionHelper.StartSession(identity);
        }
        /// <summary>
        /// méthode permettant d'annuler une session
        /// </summary>
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }
        /// <summary>
        /// méthode permettant de mettre fin à une session
        /// </summary>
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }

    }
}
