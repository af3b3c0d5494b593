/*
 * Service layer for user tax class records exposed as IDataUserTaxClasses and stored as
 * DataUserTaxClasses. Add, Update and Delete cast the interface to the concrete type and run the
 * inherited OMQuery insert, update or delete helper. Each returns the record Id in a
 * DataResultService<int>, with the IResult attached so failure is visible even though the Id is
 * still returned. Reads come in three forms: SelectUser fills one given instance in place, one
 * Select returns a typed list with optional order and cap, and the other returns the DataTable
 * produced by a MiroVanList load. Session methods delegate to SessionHelper.
 */
using System.Collections.Generic;
using System.Data;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.CRUDServices.Helpers;
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices.Services
{
    public class UserTaxClassesCRUDService : WinCRUDService
    {
        /// <summary>
        /// Produces an empty record tied to the caller's identity, for filling and passing to Add.
        /// </summary>
        public Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses NewDataUserTaxClasses(IWSIdentity identity) { return new DataUserTaxClasses(identity); }
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args) { return new DataUserTaxClasses(); }
        /// <summary>
        /// List row factory: every row gets the identity of the MiroVanList that raises the
        /// callback, so rows share the caller's session context.
        /// </summary>
        private Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args) { return new DataUserTaxClasses((sender as IAgregatIdentity).Identity); }

        /// <summary>
        /// The returned Id comes from loc_l after the insert, and it is returned whether or not the
        /// insert succeeded.
        /// </summary>
        public IDataResult<int> Add(Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses user)
        {
            DataUserTaxClasses loc_l = OxAbstractService.CastAndCheckInstance<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(user);
            IResult resultat = OMQueryInsert(loc_l);
            DataResultService<int> locDataResult = new DataResultService<int>(loc_l.Id);
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        /// <summary>
        /// Same pattern as Add: the Id always comes back, and the success or failure of the update
        /// is reported through SetResult.
        /// </summary>
        public IDataResult<int> Update(Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses userTaxClasses)
        {
            DataUserTaxClasses loc_l = OxAbstractService.CastAndCheckInstance<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(userTaxClasses);
            IResult resultat = OMQueryUpdate(loc_l);
            DataResultService<int> locDataResult = new DataResultService<int>(loc_l.Id);
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        /// <summary>
        /// Returns the Id of the record targeted for deletion whatever the outcome; inspect the
        /// attached result to see whether it went through.
        /// </summary>
        public IDataResult<int> Delete(Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses DataUserTaxClasses)
        {
            DataUserTaxClasses loc_l = OxAbstractService.CastAndCheckInstance<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(DataUserTaxClasses);
            IResult resultat = OMQueryDelete(loc_l);
            DataResultService<int> locDataResult = new DataResultService<int>(loc_l.Id);
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        /// <summary>
        /// The instance passed in is the one loaded and returned, so the caller's object is changed
        /// by this call.
        /// </summary>
        public IDataResult<Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses> SelectUser(Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses userTaxClasses)
        {
            using (ITCOMQuery<DataUserTaxClasses> loc_OMQ = new ITCOMQuery<DataUserTaxClasses>())
            {
                DataUserTaxClasses loc_l = OxAbstractService.CastAndCheckInstance<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(userTaxClasses);
                loc_OMQ.Select(loc_l);
                return new DataResultService<Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(loc_l);
            }
        }
        /// <summary>
        /// Orders only when orderBy is non-empty and caps only when topN has a value; for example,
        /// orderBy null with topN 20 gives the first 20 rows in the store's own order.
        /// </summary>
        public IList<Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (MiroVanList<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses> users = new MiroVanList<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(identity))
            {
                users.NewInstanceCallBack = NewInstanceDataCILHandler;
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    users.OrderBy = orderBy;
                    users.IsOrderByActif = true;
                }
                if (topN != null)
                {
                    users.IsTop = true;
                    users.TopN = topN.Value;
                }
                users.SelectByCritere(predicate);
                // The list overloads discard the DataTable that SelectByCritere returns and build
                // the typed list from the loaded rows instead.
                return users.FluxToList();
            }
        }
        /// <summary>
        /// Loads through a MiroVanList tied to the caller's identity, with no criterion, and hands
        /// back the DataTable that SelectByCritere returns rather than a typed list.
        /// </summary>
        public DataTable Select(IWSIdentity identity)
        {
            using (MiroVanList<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses> users = new MiroVanList<DataUserTaxClasses, Ox.CommonCRUDServices.Contracts.IDataUserTaxClasses>(identity))
            {
                users.NewInstanceCallBack = NewInstanceDataCILHandler;
                return users.SelectByCritere(null);
            }
        }

        /// <summary>
        /// Uses the same criterion type as Select, so a count can match a filtered list.
        /// </summary>
        public int Count(IITCCritere predicate) { return (SQLMapBuilder.GetCountListe<DataUserTaxClasses>(predicate)); }
        
        public void StartSession(Ox.Sys.OxSecurity.IWSIdentity identity)
        {
            SessionHelper.StartSession(identity);
        }
        public void AbortSession(Ox.Sys.OxSecurity.IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }
        public void EndSession(Ox.Sys.OxSecurity.IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }
   }
}
