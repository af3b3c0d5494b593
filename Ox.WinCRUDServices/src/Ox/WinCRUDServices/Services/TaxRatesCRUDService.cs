/*
 * Service layer for tax rate records exposed as IDataTaxRatesV2 and stored as DataTaxRates. Add,
 * Update and Delete cast the interface to the concrete type, run the matching inherited OMQuery
 * helper, and return a DataResultService<int> holding the record Id with the call's IResult
 * attached. In these three the Id is returned whether or not the operation failed. SelectUser
 * refreshes one instance in place, the criterion-based Select builds a typed list through
 * MiroVanList, and the parameterless-criterion Select returns a raw DataTable. Session methods
 * forward to SessionHelper.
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
    public class TaxRatesCRUDService : WinCRUDService
    {
        /// <summary>
        /// Gives callers a new record bound to their identity, ready to pass to Add.
        /// </summary>
        public Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2 NewDataTaxRates(IWSIdentity identity) { return new DataTaxRates(identity); }
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args) { return new DataTaxRates(); }
        /// <summary>
        /// Callback handed to MiroVanList so each loaded row is built with the identity of the list
        /// that loads it.
        /// </summary>
        private Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2 NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args) { return new DataTaxRates((sender as IAgregatIdentity).Identity); }

        /// <summary>
        /// Callers must check the attached result, because loc_l.Id is returned on failure as well.
        /// </summary>
        public IDataResult<int> Add(Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2 user)
        {
            DataTaxRates loc_l = OxAbstractService.CastAndCheckInstance<DataTaxRates, Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2>(user);
            IResult resultat = OMQueryInsert(loc_l);
            DataResultService<int> locDataResult = new DataResultService<int>(loc_l.Id);
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        public IDataResult<int> Update(Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2 taxRates)
        {
            DataTaxRates loc_l = OxAbstractService.CastAndCheckInstance<DataTaxRates, Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2>(taxRates);
            IResult resultat = OMQueryUpdate(loc_l);
            DataResultService<int> locDataResult = new DataResultService<int>(loc_l.Id);
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        public IDataResult<int> Delete(Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2 DataTaxRates)
        {
            DataTaxRates loc_l = OxAbstractService.CastAndCheckInstance<DataTaxRates, Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2>(DataTaxRates);
            IResult resultat = OMQueryDelete(loc_l);
            DataResultService<int> locDataResult = new DataResultService<int>(loc_l.Id);
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        /// <summary>
        /// Fills the passed instance from storage and wraps that same instance in the result.
        /// </summary>
        public IDataResult<Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2> SelectUser(Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2 taxRates)
        {
            using (ITCOMQuery<DataTaxRates> loc_OMQ = new ITCOMQuery<DataTaxRates>())
            {
                DataTaxRates loc_l = OxAbstractService.CastAndCheckInstance<DataTaxRates, Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2>(taxRates);
                loc_OMQ.Select(loc_l);
                return new DataResultService<Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2>(loc_l);
            }
        }
        /// <summary>
        /// The row factory is set before SelectByCritere runs. Ordering is applied only for a
        /// non-empty orderBy, and a cap only when topN is given; for example, topN = 5 limits the
        /// list to five rows.
        /// </summary>
        public IList<Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (MiroVanList<DataTaxRates, Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2> users = new MiroVanList<DataTaxRates, Ox.CommonCRUDServices.Contracts.IDataTaxRatesV2>(identity))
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
                return users.FluxToList();
            }
        }
        /// <summary>
        /// Reads through ITCDatasItems rather than MiroVanList and passes no criterion, returning
        /// the resulting DataTable directly. The container is disposed after that table is returned
        /// to the caller.
        /// </summary>
        public DataTable Select(IWSIdentity identity)
        {
            using (ITCDatasItems<DataTaxRates> users = new ITCDatasItems<DataTaxRates>())
            {
                return users.SelectByCritere(null);
            }
        }

        /// <summary>
        /// Counts with the same criterion type Select accepts.
        /// </summary>
        public int Count(IITCCritere predicate) { return (SQLMapBuilder.GetCountListe<DataTaxRates>(predicate)); }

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
