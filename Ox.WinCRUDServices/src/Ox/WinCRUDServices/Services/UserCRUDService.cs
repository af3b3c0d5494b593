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
using Ox.Sys.OxServices.Data;
using System.Collections.Generic;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// Data-access service for user records; each write method returns a result carrying the user's
    /// Id together with the outcome of the underlying query.
    /// </summary>
    public class UserCRUDService : WinCRUDService
    {
        public IDataPlugUser NewDataUser(IWSIdentity identity)
        {
            return new DataUser(identity);
        }
        
        /// <summary>
        /// Parameterless CIL factory overload; it builds a DataUser with no identity, unlike the
        /// two-argument handler below.
        /// </summary>
        object NewInstanceDataCILHandler(NewInstanceDataCILArgs args) { return new DataUser(); }

        /// <summary>
        /// Handler pour instancier un objet 'DataUser' en mode 'CIL'
        /// </summary>
        /// <param name="sender">'DataUser'</param>
        /// <param name="args">parametres pour construire l'objet 'DataUser'</param>
        /// <returns>interface sur l'objet 'DataUser'</returns>
        IDataPlugUser NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            // The sender must implement IAgregatIdentity, otherwise the cast yields null and
            // reading Identity throws.
            return new DataUser((sender as IAgregatIdentity).Identity);
        }
       
         /// <summary>
        /// Ajout d'un utilisateur.
        /// </summary> 
         /// <param name="user">User a ajouter.</param>            
         /// <returns>RŽsultat de l'ajout du User dans le flux.</returns>          
        public IDataResult<int> Add(IDataPlugUser user)
        {
            // Throws or rejects unless the argument is really a DataUser, since the OM query
            // methods need the concrete type.
            DataUser pUser = OxAbstractService.CastAndCheckInstance<DataUser, IDataPlugUser>(user);
            // ajout de User dans le flux.
            IResult result = OMQueryInsert(pUser);

            // The Id is read after the insert, so it holds whatever value the insert left on the
            // object.
            DataResultService<int> dataResult = new DataResultService<int>(pUser.Id);
            // The result status is copied from the insert; callers must check it, because a failed
            // insert still returns an Id.
            dataResult.SetResult(result);

            return dataResult;
        }
      
         /// <summary>
        /// Modification d'un utilisateur.
        /// </summary> 
         /// <param name="user">User a modifier.</param>            
         /// <returns>RŽsultat de la modification du User dans le flux.</returns>        
        public IDataResult<int> Update(IDataPlugUser user)
        {
            // Same concrete-type check as Add; any other IDataPlugUser implementation is refused.
            DataUser pUser = OxAbstractService.CastAndCheckInstance<DataUser, IDataPlugUser>(user);
            // modification de User dans le flux.
            IResult result = OMQueryUpdate(pUser);

            // The Id returned is the caller's own Id; an update does not change it.
            DataResultService<int> dataResult = new DataResultService<int>(pUser.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
      
         /// <summary>
        /// Suppression d'un utilisateur.
        /// </summary> 
         /// <param name="DataUser">User a supprimer.</param>           
         /// <returns>RŽsultat de la suppression du User dans le flux.</returns>        
        public IDataResult<int> Delete(IDataPlugUser DataUser)
        {
            // The parameter name matches the type name DataUser, so the concrete type on this line
            // is resolved as the type.
            DataUser pUser = OxAbstractService.CastAndCheckInstance<DataUser, IDataPlugUser>(DataUser);

            IResult result = OMQueryDelete(pUser);

            // The Id of the deleted row is still returned, so callers can tell which record the
            // status refers to.
            DataResultService<int> dataResult = new DataResultService<int>(pUser.Id);
            dataResult.SetResult(result);

            return dataResult;
        }
      
         /// <summary>
        /// SŽlectionne un utilisateur en particulier dans le flux.
        /// </summary>   
         /// <param name="user">criteres de selection de l'utilisateur.</param>                     
         /// <returns>User slectionne suivant les criteres.</returns>         
        public IDataResult<IDataPlugUser> SelectUser(IDataPlugUser user)
        {
            // creation d'une requete
            using (ITCOMQuery<DataUser> query = new ITCOMQuery<DataUser>())
            {
                // The cast happens inside the using block, so the query is disposed even if the
                // check throws.
                DataUser pUser = OxAbstractService.CastAndCheckInstance<DataUser, IDataPlugUser>(user);

                // Select fills the given object in place; the same instance that came in is
                // returned.
                query.Select(pUser);

                return new DataResultService<IDataPlugUser>(pUser);
            }
        }
        
        /// <summary>
        /// SŽlectionne des utilisateurs dans le flux.
        /// </summary>
         /// <param name="identity">Identity</param>
         /// <param name="predicate">criteres de selection des utilisateurs.</param> 
         /// <param name="orderBy">nom de la prioritŽ pour trier.</param>   
         /// <param name="topN">nombre de l'enregistrement maxi Žtre lu.</param>                                  
         /// <returns>Utilisateurs slectionnes suivant les criteres.</returns>      
        public IList<IDataPlugUser> Select(IWSIdentity identity, IITCCritere predicate = null, string orderBy = null, int? topN = null)
        {
            // cration d'un liste
            using (MiroVanList<DataUser, IDataPlugUser> list = new MiroVanList<DataUser, IDataPlugUser>(identity))
            {
                // The callback gives each loaded row the caller's identity through the
                // two-argument handler.
                list.NewInstanceCallBack = NewInstanceDataCILHandler;

                // The sort is applied only when a non-empty column name is given; null or empty
                // leaves the natural order.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    list.OrderBy = orderBy;
                    list.IsOrderByActif = true;
                }

                // topN limits the rows returned; null means no limit, and the value is passed as
                // is, including zero or a negative number.
                if (topN != null)
                {
                    list.IsTop = true;
                    list.TopN = (int)topN;
                }
                // selection des donnes suivant des criteres
                list.SelectByCritere(predicate);
                
                // retour d'un liste des utilisateurs
                return list.FluxToList();
            }
        }

         /// <summary>
         /// SŽlectionne une table d'utilisateurs dans le flux.
        /// </summary>
         /// <param name="predicate">criteres de selection des utilisateurs.</param>
         /// <returns>Une table des utilisateurs slectionnes suivant les criteres.</returns>         
        public DataTable Select(IITCCritere predicate)
        {
            // cration d'une liste
            using (ITCDatasItems<DataUser> list = new ITCDatasItems<DataUser>())
            {
                // Returns the raw DataTable rather than typed objects, so no instance callback is
                // needed.
                return list.SelectByCritere(predicate);
            }
        }

         /// <summary>
         /// Compte un enregistrement de flux de User.
        /// </summary>
         /// <param name="predicate">criteres de selection.</param>         
         /// <returns>un couple nombre d'enregistrements de User dans le flux et le premier enregistrement slectionne suivant les criteres.</returns>        
        public int Count(IITCCritere predicate)
        {
            // Executer la rquete puis lire l'enregistrement (count(*))
            // retourner le nombre d'enregistrements.
            return SQLMapBuilder.GetCountListe<DataUser>(predicate);
        }

        /// <summary>
        /// Check if a ERP is linked to the account database
        /// </summary>
        /// <param name="identity"></param>
        /// <returns></returns>
        public DataTable CustomerLinkedToERPExistInDB(IWSIdentity identity)
        {
            // Placeholders in #Name# form are replaced through SetValue after AppliedSqlFormat.
            // Every name listed in the query needs a matching SetValue call; this list has eight
            // ERP ids, two more than the product query.
            const string CQuery = @"SELECT AppID FROM USERS WHERE AccountsID=#AccountID#
                                                            And 
                                                            (AppId = #AppID_ES_Sage_Murano# OR
                                                             AppId = #AppID_FR_EBP# OR
                                                             AppId = #AppID_FR_Sage_100cv3# OR
                                                             AppId = #AppID_FR_Sage_100cv5# OR
                                                             AppId = #AppID_FR_Sage_100cv6# OR
                                                             AppId = #AppID_FR_Sage_100cv7# OR
                                                             AppId = #AppID_FR_Sage_i7v9# OR
                                                             AppId = #AppID_UK_Sage_200#)";

            using (DataUser data = new DataUser())
            {
                // The OM query is built only to obtain the driver for this table; the second
                // argument is passed as false.
                using (ITCOMQuery<DataUser> cmdBase = new ITCOMQuery<DataUser>(data.GetType(), false))
                {
                    using (var cmd = new ITCSQLCommandBuilder(cmdBase.ManagerDriver, ITCTypeRequete.ExecuteReader, CQuery))
                    {
                        // Must run before the SetValue calls so that the #Name# markers are
                        // recognised.
                        cmd.AppliedSqlFormat();
                        cmd.SetValue("AppID_ES_Sage_Murano", "<APPID_ES_SAGE_MURANO>");
                        cmd.SetValue("AppID_FR_EBP", "<APPID_FR_EBP>");
                        cmd.SetValue("AppID_FR_Sage_i7v9", "<APPID_FR_SAGE_I7V9>");
                        cmd.SetValue("AppID_FR_Sage_100cv3", "<APPID_FR_SAGE_100CV3>");
                        cmd.SetValue("AppID_FR_Sage_100cv5", "<APPID_FR_SAGE_100CV5>");
                        cmd.SetValue("AppID_FR_Sage_100cv6", "<APPID_FR_SAGE_100CV6>");
                        cmd.SetValue("AppID_FR_Sage_100cv7", "<APPID_FR_SAGE_100CV7>");
                        cmd.SetValue("AppID_UK_Sage_200", "<APPID_UK_SAGE_200>");

                        // Restricts the rows to the caller's account; an empty table means no ERP
                        // link was found.
                        cmd.SetValue("AccountID", identity.AccountId);

                        DataTable dt = cmd.ExecuteReaderDataTable();

                        return dt;
                    }
                }
            }
        }
    }
}
