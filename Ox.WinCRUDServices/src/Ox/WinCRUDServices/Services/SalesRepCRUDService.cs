/*
 * Wraps the data layer for sales representatives. Writes cast the incoming interface to the
 * concrete DataSalesRep and pass it to the inherited OMQuery insert, update or delete helpers,
 * then wrap the IResult in an IDataResult<int> that carries the record Id. Single reads fill the
 * given instance in place through ITCOMQuery. List reads go through MiroVanList with optional
 * ordering and row cap, and Count uses SQLMapBuilder with the same criterion type. The class holds
 * no fields, and session calls just forward the identity to SessionHelper.
 */
using Ox.CommonCRUDServices.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using Ox.CRUDServices;
using Ox.CRUDServices.Helpers;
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
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices.Services
{
    public class SalesRepCRUDService : WinCRUDService
    {
        public IDataSalesRep NewDataSalesRep(IWSIdentity identity) { return new DataSalesRep(identity); }
        private IDataSalesRep NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args) { return new DataSalesRep((sender as IAgregatIdentity).Identity); }
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args) { return new DataSalesRep(); }

        /// <summary>
        /// The chained assignment gives Created and Modified the same timestamp. On error the
        /// returned value is -1. On success it is salesRep.Id, read after the insert, so it is
        /// whatever Id the instance holds once OMQueryInsert returns.
        /// </summary>
        public IDataResult<int> Add(IDataSalesRep salesRep)
        {
            salesRep.Modified = salesRep.Created = DateTime.Now;
            DataSalesRep locData = OxAbstractService.CastAndCheckInstance<DataSalesRep, IDataSalesRep>(salesRep);
            IResult resultat = OMQueryInsert(locData);
            if (resultat.IsError)
            {
                return ResultServiceHelper.NewDataResult<int>(-1, resultat);
            }
            else
            {
                return ResultServiceHelper.NewDataResult<int>(salesRep.Id, resultat);
            }
        }

        /// <summary>
        /// Mirrors Add without touching the timestamps: -1 on error, otherwise the Id of the
        /// updated record.
        /// </summary>
        public IDataResult<int> Update(IDataSalesRep salesRep)
        {
            DataSalesRep locData = OxAbstractService.CastAndCheckInstance<DataSalesRep, IDataSalesRep>(salesRep);
            IResult resultat = OMQueryUpdate(locData);
            if (resultat.IsError)
            {
                return ResultServiceHelper.NewDataResult<int>(-1, resultat);
            }
            else
            {
                return ResultServiceHelper.NewDataResult<int>(locData.Id, resultat);
            }
        }
        /// <summary>
        /// The returned result wraps the very instance passed in, after Select has filled it. The
        /// query object is disposed only once the return value has been built.
        /// </summary>
        public IDataResult<IDataSalesRep> Select(IDataSalesRep salesRep) 
        {
            using(ITCOMQuery<DataSalesRep> salesOMQeury= new ITCOMQuery<DataSalesRep>())
            {
                DataSalesRep locData = OxAbstractService.CastAndCheckInstance<DataSalesRep, IDataSalesRep>(salesRep);
                salesOMQeury.Select(locData);
                return new DataResultService<IDataSalesRep>(locData);
            }
        }
        /// <summary>
        /// Ordering is switched on only for a non-empty orderBy, and the row cap only when topN has
        /// a value. For example, topN = 10 sets IsTop and TopN = 10, while null leaves the list
        /// unlimited.
        /// </summary>
        public IList<IDataSalesRep> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (MiroVanList<DataSalesRep, IDataSalesRep> salesList = new MiroVanList<DataSalesRep,IDataSalesRep>(identity))
            {
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    salesList.OrderBy = orderBy;
                    salesList.IsOrderByActif = true;
                }
                if (topN != null)
                {
                    salesList.IsTop = true;
                    salesList.TopN = topN.Value;
                }
                // Set before SelectByCritere, so rows loaded by that call are built by this
                // service's handler.
                salesList.NewInstanceCallBack = NewInstanceDataCILHandler;
                salesList.SelectByCritere(predicate);
                return salesList.FluxToList();
            }
        }

        /// <summary>
        /// Unlike Add and Update, the value is always locData.Id, even on error; failure shows only
        /// through the result set by SetResult.
        /// </summary>
        public IDataResult<int> Delete(IDataSalesRep salesRep) 
        {
            DataSalesRep locData = OxAbstractService.CastAndCheckInstance<DataSalesRep, IDataSalesRep>(salesRep);
            IResult resultat = OMQueryDelete(locData);
            DataResultService<int> locDataResult = new DataResultService<int>(locData.Id); ;
            locDataResult.SetResult(resultat);
            return locDataResult;
        }

        /// <summary>
        /// Takes the same criterion type as Select, so a caller can count before paging with topN.
        /// </summary>
        public int Count(IITCCritere predicate) { return (SQLMapBuilder.GetCountListe<DataSalesRep>(predicate)); }

        #region("sessions")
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
        #endregion
    }
}
