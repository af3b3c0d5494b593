/*
 * Manages order progress-state history records: add, update, delete, single and criteria-based
 * reads, counts, and session calls forwarded to SessionHelper. Writes cast the interface to
 * DataOrderProgressStatesHistory and return the IResult of the base OMQueryInsert, OMQueryUpdate
 * or OMQueryDelete helper. The list read builds a MiroVanList bound to the caller's identity and
 * applies optional ordering and a top-N limit. It creates each item through a callback that gives
 * the new record the sender's identity.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class OrderProgressStatesHistoryCRUDService : WinCRUDService
    {
        /// <summary>
        /// Creates a new record bound to the given identity; nothing is stored by this call.
        /// </summary>
        public IDataOrderProgressStatesHistory NewIDataPlugOrderProgressStateLog(IWSIdentity identity)
        {
            return new DataOrderProgressStatesHistory(identity);
        }

        /// <summary>
        /// Callback for MiroVanList. The sender is expected to implement IAgregatIdentity, so its
        /// Identity can be passed to the new record.
        /// </summary>
        private IDataOrderProgressStatesHistory NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataOrderProgressStatesHistory((sender as IAgregatIdentity).Identity);
        }

        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataOrderProgressStatesHistory();
        }

        public IResult Add(IDataOrderProgressStatesHistory orderProgressStateLog)
        {
            // Both timestamps come from one DateTime.Now read, so Created equals Modified on
            // insert. This runs before the cast, so the caller's object is changed even if the
            // cast check fails.
            orderProgressStateLog.Modified = orderProgressStateLog.Created = System.DateTime.Now;
            DataOrderProgressStatesHistory itemEntity = CastAndCheckInstance<DataOrderProgressStatesHistory, IDataOrderProgressStatesHistory>(orderProgressStateLog);
            return OMQueryInsert(itemEntity);
        }

        /// <summary>
        /// Unlike Add, no timestamp is changed here.
        /// </summary>
        public IResult Update(IDataOrderProgressStatesHistory orderProgressStateLog)
        {
            DataOrderProgressStatesHistory itemEntity = CastAndCheckInstance<DataOrderProgressStatesHistory, IDataOrderProgressStatesHistory>(orderProgressStateLog);
            return OMQueryUpdate(itemEntity);
        }

        /// <summary>
        /// Fills the passed instance in place and returns it wrapped. The count from query.Select
        /// is ignored, so a record that is not found comes back wrapped the same way as one that
        /// is.
        /// </summary>
        public IDataResult<IDataOrderProgressStatesHistory> Select(IDataOrderProgressStatesHistory orderProgressStateLog)
        {
            using (ITCOMQuery<DataOrderProgressStatesHistory> query = new ITCOMQuery<DataOrderProgressStatesHistory>())
            {
                DataOrderProgressStatesHistory tmpDataSite = CastAndCheckInstance<DataOrderProgressStatesHistory, IDataOrderProgressStatesHistory>(orderProgressStateLog);
                query.Select(tmpDataSite);
                return new DataResultService<IDataOrderProgressStatesHistory>(tmpDataSite);
            }
        }

        /// <summary>
        /// orderBy is applied only when non-empty, and topN only when it has a value. Both must be
        /// set before SelectByCritere runs. FluxToList builds the result before the using block
        /// disposes the list.
        /// </summary>
        public IList<IDataOrderProgressStatesHistory> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (MiroVanList<DataOrderProgressStatesHistory, IDataOrderProgressStatesHistory> listOrderPlug = new MiroVanList<DataOrderProgressStatesHistory, IDataOrderProgressStatesHistory>(identity))
            {
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    listOrderPlug.OrderBy = orderBy;
                    listOrderPlug.IsOrderByActif = true;
                }
                if (topN != null)
                {
                    listOrderPlug.IsTop = true;
                    listOrderPlug.TopN = topN.Value;
                }
                // The NewDataObjectHandler delegate signature selects the identity-aware overload
                // of the handler.
                listOrderPlug.NewInstanceCallBack = new NewDataObjectHandler<IDataOrderProgressStatesHistory>(NewInstanceDataCILHandler);
                listOrderPlug.SelectByCritere(predicate);
                return listOrderPlug.FluxToList();
            }
        }

        public IResult Delete(IDataOrderProgressStatesHistory IDataPlugOrderProgressStateLog)
        {
            DataOrderProgressStatesHistory itemEntity = CastAndCheckInstance<DataOrderProgressStatesHistory, IDataOrderProgressStatesHistory>(IDataPlugOrderProgressStateLog);
            return OMQueryDelete(itemEntity);
        }

        public int Count(IITCCritere predicate)
        {
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataOrderProgressStatesHistory>(predicate);
        }

        /// <summary>
        /// StartSession, AbortSession and EndSession each pass the identity straight to the
        /// matching SessionHelper call.
        /// </summary>
        public void StartSession(IWSIdentity identity)
        {
            SessionHelper.StartSession(identity);
        }

        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }

        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }
    }
}
