using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.CRUDServices.Ressources;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// Data-access service for products and for the image upload sessions that go with them.
    /// </summary>
    public class ProductCRUDService : WinCRUDService
    {
        public IDataProduct NewDataProduct(IWSIdentity identity)
        {
            return new DataProduct(identity);
        }
      
        /// <summary>
        /// The sender must implement IAgregatIdentity, otherwise reading Identity throws a null
        /// reference.
        /// </summary>
        IDataProduct NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataProduct((sender as IAgregatIdentity).Identity);
        }
        /// <summary>
        /// Parameterless factory overload; it creates a DataProduct with no identity.
        /// </summary>
        object NewInstanceDataCILHandler(NewInstanceDataCILArgs args) { return new DataProduct(); }

        /// <summary>
        /// Ajout d'un produit.
        /// </summary> 
        /// <param name="product">DataProduct a ajouter.</param>             
        /// <returns>RŽsultat de l'ajout du DataProduct dans le flux.</returns>         
        public IDataResult<IDataProduct> Add(IDataProduct product)
        {
            // Refuses any IDataProduct that is not a concrete DataProduct, which the insert
            // requires.
            DataProduct pProduct = OxAbstractService.CastAndCheckInstance<DataProduct, IDataProduct>(product);

            // Unlike the user service, this wraps the product object itself, so the caller gets
            // back the same instance the insert changed.
            DataResultService<IDataProduct> dataResult = new DataResultService<IDataProduct>(product);
            dataResult.SetResult(OMQueryInsert(pProduct));

            return dataResult;
        }

        /// <summary>
        /// Modification d'un produit.
        /// </summary> 
        /// <param name="product">DataProduct a modifier.</param>             
        /// <returns>RŽsultat de la modification du DataProduct dans le flux.</returns>         
        public IDataResult<IDataProduct> Update(IDataProduct product)
        {
            DataProduct pProduct = OxAbstractService.CastAndCheckInstance<DataProduct, IDataProduct>(product);

            // Returns the caller's instance as given; the update status comes only from SetResult.
            DataResultService<IDataProduct> dataResult = new DataResultService<IDataProduct>(product);
            dataResult.SetResult(OMQueryUpdate(pProduct));

            return dataResult;
        }

        /// <summary>
        /// SŽlectionne un produit en particulier dans le flux.
        /// </summary> 
        /// <param name="product">criteres de selection du produit.</param>             
        /// <returns>DataProduct slectionne suivant les criteres.</returns>         
        public IDataResult<IDataProduct> Select(IDataProduct product)
        {
            // creation d'une requete
            using (ITCOMQuery<DataProduct> query = new ITCOMQuery<DataProduct>())
            {
                // The cast happens inside the using block, so the query is disposed even when the
                // check throws.
                DataProduct pProduct = OxAbstractService.CastAndCheckInstance<DataProduct, IDataProduct>(product);

                // Fills pProduct in place with the row matching its criteria.
                query.Select(pProduct);

                return new DataResultService<IDataProduct>(pProduct);
            }
        }

        /// <summary>
        /// SŽlectionne des produits dans le flux.
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="predicate">criteres de selection des produits.</param>
        /// <param name="orderBy">nom de la prioritŽ pour trier.</param>   
        /// <param name="topN">nombre de l'enregistrement maxi Žtre lu.</param>                                     
        /// <returns>DataProduct slectionnes suivant les criteres.</returns>         
        public IList<IDataProduct> Select(IWSIdentity identity, IITCCritere predicate = null, string orderBy = null, int? topN = null)
        {
            // cration d'un liste
            using (MiroVanList<DataProduct, IDataProduct> list = new MiroVanList<DataProduct, IDataProduct>(identity))
            {
                // The sort is applied only for a non-empty column name.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    list.OrderBy = orderBy;
                    list.IsOrderByActif = true;
                }

                // A null topN means no row limit; any other value is applied without a range
                // check.
                if (topN != null)
                {
                    list.IsTop = true;
                    list.TopN = (int)topN;
                }

                // Must be set before SelectByCritere so that each loaded row gets the caller's
                // identity.
                list.NewInstanceCallBack = NewInstanceDataCILHandler;

                // selection des donnes suivant des criteres
                list.SelectByCritere(predicate);

                // retour d'un liste des produits
                return list.FluxToList();
            }
        }

        /// <summary>
        /// Supprime un produit dans le flux.
        /// </summary>
        /// <param name="DataProduct">DataProduct a supprimer.</param>           
        /// <returns>RŽsultat de la suppression du DataProduct dans le flux.</returns>        
        public IDataResult<int> Delete(IDataProduct DataProduct)
        {
            // The parameter name matches the type name DataProduct; the declaration here refers to
            // the type.
            DataProduct pProduct = OxAbstractService.CastAndCheckInstance<DataProduct, IDataProduct>(DataProduct);

            IResult result = OMQueryDelete(pProduct);

            // Returns the Id of the deleted product along with the delete status.
            DataResultService<int> dataResult = new DataResultService<int>(pProduct.Id);
            dataResult.SetResult(result);

            return dataResult;
        }
        
        /// <summary>
        /// Compte un enregistrement de flux de DataProduct.
        /// </summary>
         /// <param name="predicate">criteres de selection.</param>         
         /// <returns>un couple nombre d'enregistrements de DataProduct dans le flux et le premier enregistrement slectionne suivant les criteres.</returns>        
        public int Count(IITCCritere predicate)
        {
            // Executer la rquete puis lire l'enregistrement (count(*)) 
            // retourner le nombre d'enregistrements.
            return SQLMapBuilder.GetCountListe<DataProduct>(predicate);
        }

        /// <summary>
        /// DŽmare une session associŽ ˆ des images.
        /// </summary>
        /// <param name="identity">Identit de l'utilisateur.</param>
        public void StartSession(IWSIdentity identity)
        {
            // Image uploads run in a session per identity; each session is expected to end with
            // EndSession or AbortSession.
            SessionHelper.StartSession(identity);
        }

        /// <summary>
        /// Abandonne une session associe  des images.
        /// </summary>
        /// <param name="identity">Identit de l'utilisateur.</param>
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }

        /// <summary>
        /// Termine une session associe  des images.
        /// </summary>
        /// <param name="identity">Identit de l'utilisateur.</param>
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }

        /// <summary>
        /// Check if ERP is linked in the account database
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public DataTable ProductLinkedToERPExistInDB(IWSIdentity identity)
        {
            // Only six ERP ids are checked here, fewer than in the users query; every #Name# in
            // the query needs a matching SetValue call.
            const string CQuery = @"SELECT AppID FROM PRODUCTS WHERE AccountsID=#AccountID#
                                                            And 
                                                            (AppId = #AppID_ES_Sage_Murano# OR
                                                             AppId = #AppID_FR_EBP# OR
                                                             AppId = #AppID_FR_Sage_100cv3# OR
                                                             AppId = #AppID_FR_Sage_100cv5# OR
                                                             AppId = #AppID_FR_Sage_i7v9# OR
                                                             AppId = #AppID_UK_Sage_200#)";

            using (DataProduct data = new DataProduct())
            {
                using (ITCOMQuery<DataProduct> cmdBase = new ITCOMQuery<DataProduct>(data.GetType(), false))
                {
                    using (var cmd = new ITCSQLCommandBuilder(cmdBase.ManagerDriver, ITCTypeRequete.ExecuteReader, CQuery))
                    {
                        // Must come before the SetValue calls so that the #Name# markers are
                        // bound.
                        cmd.AppliedSqlFormat();
                        cmd.SetValue("AppID_ES_Sage_Murano", "<APPID_ES_SAGE_MURANO>");
                        cmd.SetValue("AppID_FR_EBP", "<APPID_FR_EBP>");
                        cmd.SetValue("AppID_FR_Sage_i7v9", "<APPID_FR_SAGE_I7V9>");
                        cmd.SetValue("AppID_FR_Sage_100cv3", "<APPID_FR_SAGE_100CV3>");
                        cmd.SetValue("AppID_FR_Sage_100cv5", "<APPID_FR_SAGE_100CV5>");
                        cmd.SetValue("AppID_UK_Sage_200", "<APPID_UK_SAGE_200>");

                        cmd.SetValue("AccountID", identity.AccountId);

                        DataTable dt = cmd.ExecuteReaderDataTable();

                        return dt;
                    }
                }
            }
        }

        /// <summary>
        /// Check if products linked to an item exist in the account database
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public DataTable ProductLinkedToItemExistInDB(IWSIdentity identity)
        {
            // A LinkedItemID of NULL or 0 both count as not linked; the table lists the SKUs of
            // products that are linked.
            const string CQuery = @"SELECT ITEMSKU FROM PRODUCTS WHERE AccountsID=#AccountID#
                                                            And 
                                                            LinkedItemID IS NOT NULL AND LinkedItemID <> 0";

            using (DataProduct data = new DataProduct())
            {
                using (ITCOMQuery<DataProduct> cmdBase = new ITCOMQuery<DataProduct>(data.GetType(), false))
                {
                    using (var cmd = new ITCSQLCommandBuilder(cmdBase.ManagerDriver, ITCTypeRequete.ExecuteReader, CQuery))
                    {
                        // Only AccountID is bound here, since it is the only placeholder in this
                        // query.
                        cmd.AppliedSqlFormat();

                        cmd.SetValue("AccountID", identity.AccountId);

                        DataTable dt = cmd.ExecuteReaderDataTable();

                        return dt;
                    }
                }
            }
        }
    }
}
